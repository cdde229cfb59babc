/*
 * Menu handlers for the main form open a settings dialog through HollowHolder.Invoke. When it
 * returns DialogResult.OK, they pass the string at resource index 4236 to LogHelper.Invoke.
 * OnLoadTotals clears four fallback prices, may refill them from the rows of the summary list
 * view, then rebuilds the summary. OnManualClick builds a new path, passes it with the embedded
 * manual resource, then hands the path to AlderHolder.Invoke. Dispose releases the designer
 * components along with the form.
 */
using Entities;
using MiriVio.Help;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// The same open-then-check-OK pattern repeats in the five handlers below; only the dialog
        /// type differs.
        /// </summary>
        private void OnPrintersMenuClicked(object sender, EventArgs e)
        {
            PrinterConfiguration.PrinterConfigForm f = new PrinterConfiguration.PrinterConfigForm();
            bool flag = HollowHolder.Invoke(f, HollowHolder.Primary) == DialogResult.OK;
            if (flag)
                LogHelper.Invoke((string)GetResourceByIndex(4236), LogHelper.Instance);
        }

        private void OnLayoutsMenuClicked(object sender, EventArgs e)
        {
            OrientationEditor.MainForm f = new OrientationEditor.MainForm();
            bool flag = HollowHolder.Invoke(f, HollowHolder.Primary) == DialogResult.OK;
            if (flag)
                LogHelper.Invoke((string)GetResourceByIndex(4236), LogHelper.Instance);
        }

        private void OnFinishesMenuClicked(object sender, EventArgs e)
        {
            FinishPricing.ColumnEditorForm d = new FinishPricing.ColumnEditorForm();
            bool flag = HollowHolder.Invoke(d, HollowHolder.Primary) == DialogResult.OK;
            if (flag)
                LogHelper.Invoke((string)GetResourceByIndex(4236), LogHelper.Instance);
        }

        private void OnAdvancedPrintingMenuClicked(object sender, EventArgs e)
        {
            PrintingSettingsUi.PrintingSettingsForm d = new PrintingSettingsUi.PrintingSettingsForm();
            bool flag = HollowHolder.Invoke(d, HollowHolder.Primary) == DialogResult.OK;
            if (flag)
                LogHelper.Invoke((string)GetResourceByIndex(4236), LogHelper.Instance);
        }

        private void OnPricesMenuClicked(object sender, EventArgs e)
        {
            PriceSettingsForm f = new PriceSettingsForm();
            bool flag = HollowHolder.Invoke(f, HollowHolder.Primary) == DialogResult.OK;
            if (flag)
                LogHelper.Invoke((string)GetResourceByIndex(4236), LogHelper.Instance);
        }

        private void OnFileTypesMenuClicked(object sender, EventArgs e)
        {
            FileAttachments.AttachmentForm app = new FileAttachments.AttachmentForm();
            bool flag = HollowHolder.Invoke(app, HollowHolder.Primary) == System.Windows.Forms.DialogResult.OK;
            // Index 4236 is looked up here through Localization.StringTable.GetString instead of
            // the GetResourceByIndex call that the sibling handlers use.
            if (flag)
                LogHelper.Invoke(Localization.StringTable.GetString(4236), LogHelper.Instance);
        }

        private void OnLoadTotals(object sender, EventArgs e)
        {
            bool hasSummary;
            List<PrintingSummaryEn> source;
            // The checkbox is made visible only when ControlActions.Invoke reports false for it;
            // the same call also gates the price lookup below.
            ControlPropertyHelper.SetVisible(lockPricesCheckBox, !ControlActions.Invoke(lockPricesCheckBox, ControlActions.Instance), ControlPropertyHelper.Instance);
            // All four fallbacks are cleared first. If no summary is available or a row is
            // missing, none of them keeps a value from an earlier call.
            this.fallbackPriceSingle = this.fallbackPriceDouble = this.fallbackPriceMulti = this.fallbackPriceExtra = 0.0;
            // The lookup needs the checkbox condition plus non-null objects and items on the list
            // view; GetItems is only checked here, never read.
            hasSummary = ControlActions.Invoke(lockPricesCheckBox, ControlActions.Instance)
                && GetObjects(summaryListView) != null
                && GetItems(summaryListView) != null;
            if (hasSummary)
            {
                // Cast throws InvalidCastException if any object in the list view is not a
                // PrintingSummaryEn.
                source = System.Linq.Enumerable.ToList<PrintingSummaryEn>(System.Linq.Enumerable.Cast<PrintingSummaryEn>((System.Collections.IEnumerable)GetObjects(summaryListView)));

                // One-sided prices come from Slot3 and two-sided prices from Slot4. Find returns
                // the first matching row, or null, which gives 0.0. For example, if only a
                // black-and-white one-sided row exists, fallbackPriceSingle takes its Slot3 value
                // and the other three stay 0.0.
                PrintingSummaryEn summary = source.Find(DelegateCache.Instance.IsBlackAndWhiteRowForOneSidedPrice);
                this.fallbackPriceSingle = summary != null ? LichenHolder.Invoke(summary, LichenHolder.Slot3) : 0.0;

                summary = source.Find(DelegateCache.Instance.IsBlackAndWhiteRowForTwoSidedPrice);
                this.fallbackPriceDouble = summary != null ? LichenHolder.Invoke(summary, LichenHolder.Slot4) : 0.0;

                summary = source.Find(DelegateCache.Instance.IsColorRowForOneSidedPrice);
                this.fallbackPriceMulti = summary != null ? LichenHolder.Invoke(summary, LichenHolder.Slot3) : 0.0;

                summary = source.Find(DelegateCache.Instance.IsColorRowForTwoSidedPrice);
                this.fallbackPriceExtra = summary != null ? LichenHolder.Invoke(summary, LichenHolder.Slot4) : 0.0;
            }
            // This runs whether or not any prices were found, after all four fallbacks are
            // settled.
            BuildSummary();
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            AboutForm f = new AboutForm(true);
            HollowHolder.Invoke(f, HollowHolder.Primary);
        }

        private void OnHelpClick(object sender, EventArgs e)
        {
            LogHelper.Invoke((string)GetResourceByIndex(10282), LogHelper.Instance);
        }

        private void OnManualClick(object sender, EventArgs e)
        {
            // A fresh short guid goes into the path on each click, combined with the configuration
            // and the SingletonHolder008 value.
            string filePath = (string)BuildNewFilePath(CreateShortGuid(), configuration, SingletonHolder008.Invoke(SingletonHolder008.Instance01));
            // The path is passed with the manual resource first, and only afterwards to
            // AlderHolder.Invoke.
            SingletonHolder056.Invoke(filePath, MiriVio.Properties.Resources.manual, SingletonHolder056.Instance);
            AlderHolder.Invoke(filePath, AlderHolder.Instance);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal when the container exists;
            // base.Dispose runs in every case.
            bool flag = disposing && this.components != null;
            if (flag)
                SingletonHolder013.Invoke(this.components, SingletonHolder013.Instance02);
            base.Dispose(disposing);
        }
    }
}
