/*
 * Sets up the form once it starts, through a method with an event-handler signature. It fills the
 * preview labels and the empty-list overlay, then passes two gates that can end the method early:
 * the installed-printer check and the EULA check, with two optional warnings between them. Only
 * when both gates pass does it wire the preview host, file list and columns. It then opens one
 * dialog for each missing configuration section and builds the plugin menu last. The shared
 * Entities.Configuration.Helper properties are read again at every step rather than cached.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities.Configuration;
using MiriVio.Help;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Runs the form's setup in a fixed order. Each early return skips all the list, column,
        /// configuration and plugin-menu work below it.
        /// </summary>
        private void RunStartupChecks(
          object sender,
          EventArgs e)
        {
            LarchHolder.Invoke(this, XylemHolder.Invoke(ValueConverter.Invoke(this, ValueConverter.FormInstance), (string)GetResourceByIndex(2872), ValueConverter.Invoke(CedarHolder.Invoke(AnvilHolder.Invoke(SingletonHolder046.Invoke(SingletonHolder046.Instance03), AnvilHolder.Instance), CedarHolder.Instance), ValueConverter.DefaultInstance), XylemHolder.Instance), LarchHolder.Instance);
            // The three preview labels are filled from previewControl here, before previewControl
            // is also stored in pageHost further down.
            SetPageSizeLabel(previewControl, pageSizeLabel);
            SetPaperSizeLabel(previewControl, paperSizeLabel);
            SetScaleLabel(previewControl, scaleLabel);
            SetEmptyListOverlay(fileListView, CreateEmptyOverlay());
            SingletonHolder075.Invoke(this, (Icon)GetPrinterIcon(), SingletonHolder075.Instance);
            SetFullScreen(false);

            // noPrinters is true only when SingletonHolder035.IsBelowLimit returns exactly 0 for
            // the installed printer collection.
            bool noPrinters = SingletonHolder035.IsBelowLimit(GetInstalledPrinters(), SingletonHolder035.Instance03) == 0;
            if (noPrinters)
            {
                // Shows an error with a Hand icon, then calls SingletonHolder013 on this form and
                // returns, so no further setup runs.
                QuinoaHolder.Invoke((string)GetResourceByIndex(2878), (string)GetResourceByIndex(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand, QuinoaHolder.Instance);
                SingletonHolder013.Invoke(this, SingletonHolder013.Instance01);
                return;
            }

            if (IsFeatureEnabled())
            {
                // The message is formatted with the difference GetMaxCopies() -
                // GetDefaultMargin(); for example, 10 and 3 give 7.
                QuinoaHolder.Invoke(WhisperHolder.Invoke((string)GetResourceByIndex(2988), (object)(GetMaxCopies() - GetDefaultMargin()), WhisperHolder.Instance), (string)GetResourceByIndex(3110), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, QuinoaHolder.Instance);
            }

            if (GetFlagValue())
            {
                DateTime now = LedgerHolder.Invoke(LedgerHolder.Instance);
                DateTime dateTime = GetExpirationDate();
                // Compares the current time with the expiration date after SingletonHolder101
                // applies -10 to it. dateTime is passed by ref, so the call may change that local.
                bool expiresSoon = SingletonHolder072.Invoke(now, SingletonHolder101.Invoke(ref dateTime, -10D, SingletonHolder101.Instance), SingletonHolder072.Instance);
                if (expiresSoon)
                {
                    object message = GetResourceByIndex(3122);
                    // The time left is measured against LicenseInfo.GetLimitDate() and a fresh
                    // current time, not against the GetExpirationDate() value used in the check
                    // above.
                    TimeSpan remaining = KudzuHolder.Invoke(LicenseInfo.GetLimitDate(), LedgerHolder.Invoke(LedgerHolder.Instance), KudzuHolder.Instance);
                    QuinoaHolder.Invoke(WhisperHolder.Invoke((string)message, (object)LoggerHolder.Invoke(ref remaining, LoggerHolder.Logger), WhisperHolder.Instance), (string)GetResourceByIndex(3110), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, QuinoaHolder.Instance);
                }
            }

            string str = ValueConverter.Invoke(DawnHolder.Invoke(BaseKeyHolder.Invoke(BaseKeyHolder.Instance), Common.CommonKeys.EULA, GetResourceByIndex(182), DawnHolder.Instance), ValueConverter.DefaultInstance);
            // The stored EULA value is read through DawnHolder, with resource 182 as the fallback
            // argument, and compared with resource 3206. A match means the about dialog must be
            // shown.
            bool disclaimerPending = JuniperHolder.Invoke(str, (string)GetResourceByIndex(3206), JuniperHolder.Primary);
            if (disclaimerPending)
            {
                MiriVio.Help.AboutForm aboutForm = new MiriVio.Help.AboutForm(false);
                // The || short-circuits. If the dialog does not return OK, the setting is not read
                // again. If it does return OK, the setting is re-read and the same match still
                // counts as declined.
                bool declined = HollowHolder.Invoke(aboutForm, HollowHolder.Primary) != DialogResult.OK
                    || JuniperHolder.Invoke(ValueConverter.Invoke(DawnHolder.Invoke(BaseKeyHolder.Invoke(BaseKeyHolder.Instance), Common.CommonKeys.EULA, GetResourceByIndex(182), DawnHolder.Instance), ValueConverter.DefaultInstance), (string)GetResourceByIndex(3206), JuniperHolder.Primary);
                if (declined)
                {
                    QuinoaHolder.Invoke((string)GetResourceByIndex(3212), (string)GetResourceByIndex(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand, QuinoaHolder.Instance);
                    SingletonHolder013.Invoke(this, SingletonHolder013.Instance01);
                    return;
                }
            }

            // pageHost must be set here because AddPaginationHandler below attaches OnPageChanged
            // to it.
            pageHost = previewControl;
            PrepareExtractionFolder();
            ConfigureFileList();
            SetShowGroups(fileListView, false);

            // The enumerator is walked by hand with a try/finally, the same shape as a foreach, so
            // every column is made unsortable and the enumerator is disposed even if a step
            // throws.
            IEnumerator columns = SingletonHolder043.Invoke(GetColumns(fileListView), SingletonHolder043.Instance01);
            try
            {
                while (ControlActions.Invoke(columns, ControlActions.Instance))
                {
                    OLVColumn column = (OLVColumn)SingletonHolder090.Invoke(columns, SingletonHolder090.Instance01);
                    SetColumnSortable(column, false);
                }
            }
            finally
            {
                // The enumerator is disposed only when it implements IDisposable. Otherwise
                // nothing is released.
                IDisposable disposable = columns as IDisposable;
                if (disposable != null)
                {
                    SingletonHolder013.Invoke(disposable, SingletonHolder013.Instance02);
                }
            }

            SingletonHolder098.Invoke(summaryListView, ColumnHeaderAutoResizeStyle.HeaderSize, SingletonHolder098.Instance);
            AddPaginationHandler(pageHost, new EventHandler(OnPageChanged));

            bool configurationShown = false;
            // A single missing section among the four is enough to disable every control returned
            // by GetControls for this form before any dialog opens.
            bool configurationIncomplete = Entities.Configuration.Helper.Prices == null
                || Entities.Configuration.Helper.Printers == null
                || Entities.Configuration.Helper.OrientationConfiguration == null
                || Entities.Configuration.Helper.FilesConfiguration == null;
            if (configurationIncomplete)
            {
                IEnumerator controls = SingletonHolder043.Invoke(GetControls(this), SingletonHolder043.Instance02);
                try
                {
                    while (ControlActions.Invoke(controls, ControlActions.Instance))
                    {
                        Control control = (Control)SingletonHolder090.Invoke(controls, SingletonHolder090.Instance01);
                        SingletonHolder001.SetEnabled(control, false, SingletonHolder001.Instance18);
                    }
                }
                finally
                {
                    IDisposable disposable = controls as IDisposable;
                    if (disposable != null)
                    {
                        SingletonHolder013.Invoke(disposable, SingletonHolder013.Instance02);
                    }
                }
            }

            // The sections are checked one by one in a fixed order: prices, printers, orientation,
            // files. Each missing one logs a message, opens its own dialog and sets
            // configurationShown.
            if (Entities.Configuration.Helper.Prices == null)
            {
                configurationShown = true;
                LogHelper.Invoke((string)GetResourceByIndex(3348), LogHelper.Instance);
                PriceSettingsForm priceSettingsForm = new PriceSettingsForm();
                HollowHolder.Invoke(priceSettingsForm, HollowHolder.Primary);
            }

            if (Entities.Configuration.Helper.Printers == null)
            {
                configurationShown = true;
                LogHelper.Invoke((string)GetResourceByIndex(3528), LogHelper.Instance);
                PrinterConfiguration.PrinterConfigForm printerConfigForm = new PrinterConfiguration.PrinterConfigForm();
                HollowHolder.Invoke(printerConfigForm, HollowHolder.Primary);
            }

            if (Entities.Configuration.Helper.OrientationConfiguration == null)
            {
                configurationShown = true;
                LogHelper.Invoke(Localization.StringTable.Get(3714), LogHelper.Instance);
                OrientationEditor.MainForm orientationForm = new OrientationEditor.MainForm();
                HollowHolder.Invoke(orientationForm, HollowHolder.Primary);
            }

            if (Entities.Configuration.Helper.FilesConfiguration == null)
            {
                configurationShown = true;
                LogHelper.Invoke((string)GetResourceByIndex(3906), LogHelper.Instance);
                FileAttachments.AttachmentForm attachmentForm = new FileAttachments.AttachmentForm();
                HollowHolder.Invoke(attachmentForm, HollowHolder.Primary);
            }

            if (Entities.Configuration.Helper.AdvPrintingConfiguration != null)
            {
                // Only when AdvPrintingConfiguration exists is PrintingSettings searched. The
                // search yields the first setting that IsMatchingSetting accepts, or null when
                // none does, and only a match writes the log entry.
                PrintingSetting settings = Entities.Configuration.Helper.AdvPrintingConfiguration.PrintingSettings.Find(new Predicate<PrintingSetting>(DelegateCache.Instance.IsMatchingSetting));
                if (settings != null)
                {
                    LogHelper.Invoke((string)GetResourceByIndex(4088), LogHelper.Instance);
                }
            }

            if (configurationShown)
            {
                // Logged once, however many of the four configuration dialogs were opened.
                LogHelper.Invoke(Localization.StringTable.Get(4236), LogHelper.Instance);
            }

            // Built only on the path that passed both early returns, after all configuration
            // dialogs have closed.
            BuildPluginMenu();
        }
    }
}
