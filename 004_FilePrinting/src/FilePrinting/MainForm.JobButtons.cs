/*
 * Event handlers for the main form's job buttons and print options. Printing opens a summary form,
 * and changing the copy count turns the stack, collate and wait-between-copies boxes on or off
 * before rebuilding the summary. The move-up and move-down handlers reorder the selected files in
 * fileListView, then find the same rows again by file name. Closing the form during printing asks
 * for confirmation first, based on the shared printStatus field. The print and move handlers catch
 * any exception and show its message under the caption resource 2974.
 */
using System;
using System.Collections;
using System.Drawing;
using Entities.Enums;
using System.Windows.Forms;
using System.Linq;
using PrintSummary;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        private void PrintFiles(object a, EventArgs c)
        {
            try
            {
                // A new summary form is built on each click, so nothing from an earlier form is
                // reused.
                PrintSummaryForm i = new PrintSummaryForm();
                HollowHolder.ShowForm(i, HollowHolder.Primary);
            }
            catch (Exception e)
            {
                QuinoaHolder.ShowMessage(ValueConverter.GetMessage(e, ValueConverter.Instance), (string) GetResourceByIndex(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand, QuinoaHolder.Instance);
            }
        }

        private void OnCopiesChanged(object a, EventArgs c)
        {
            // Everything below depends on how the quantity compares with one under the Secondary
            // comparison mode. The stack box is hidden in both branches; only its enabled state
            // and icon differ.
            bool e = ValeHolder.Compare(DriftHolder.GetValue(quantityBox, DriftHolder.Instance), decimal.One, ValeHolder.Secondary);
            if (e)
            {
                // When the comparison holds, stack, collate and wait are enabled, collate is
                // shown, and both boxes get their normal icons.
                SingletonHolder001.SetEnabled(stackCheckBox, true, SingletonHolder001.Instance18);
                ControlPropertyHelper.SetVisible(stackCheckBox, false, ControlPropertyHelper.ToggleState);
                SingletonHolder001.SetEnabled(collateCheckBox, true, SingletonHolder001.Instance18);
                ControlPropertyHelper.SetVisible(collateCheckBox, true, ControlPropertyHelper.ToggleState);
                ImageBinder.SetImage(stackCheckBox, (Image) GetStackedIcon(), ImageBinder.Instance);
                ImageBinder.SetImage(collateCheckBox, MiriVio.Properties.Resources.clasif, ImageBinder.Instance);
                SingletonHolder001.SetEnabled(waitBetweenCopiesCheckBox, true, SingletonHolder001.Instance18);
            }
            else
            {
                // Otherwise the three options are disabled, collate is hidden too, and both boxes
                // get the descending icons.
                SingletonHolder001.SetEnabled(stackCheckBox, false, SingletonHolder001.Instance18);
                ControlPropertyHelper.SetVisible(stackCheckBox, false, ControlPropertyHelper.ToggleState);
                SingletonHolder001.SetEnabled(collateCheckBox, false, SingletonHolder001.Instance18);
                ControlPropertyHelper.SetVisible(collateCheckBox, false, ControlPropertyHelper.ToggleState);
                ImageBinder.SetImage(stackCheckBox, (Image) GetStackDescendingIcon(), ImageBinder.Instance);
                ImageBinder.SetImage(collateCheckBox, (Image) GetSortDescendingIcon(), ImageBinder.Instance);
                SingletonHolder001.SetEnabled(waitBetweenCopiesCheckBox, false, SingletonHolder001.Instance18);
            }

            // The summary is rebuilt after either branch, so it reflects the new copy count.
            BuildSummary();
        }

        private void OnEmptyTempFolderClicked(object a, EventArgs c)
        {
            EmptyTempFolder();
        }

        private void OnMoveUpClicked(object a, EventArgs c)
        {
            try
            {
                // Collects the distinct key texts of the groups that pass the filter. Any such
                // text means the list is grouped, and the move is refused with message 4982.
                var d = ((IEnumerable) GetGroups(fileListView)).OfType<ListViewGroup>().Where(DelegateCache.Instance.IsGroupNonEmpty).Select(DelegateCache.Instance.GetGroupKeyText).Distinct().ToList();
                bool e = GetNameCount(d) != 0;
                if (e)
                {
                    QuinoaHolder.ShowMessage((string) GetResourceByIndex(4982), Localization.StringTable.GetString(4982), MessageBoxButtons.OK, MessageBoxIcon.Hand, QuinoaHolder.Instance);
                    return;
                }

                // Without a selection the move is skipped, but the list action below still runs.
                bool s = GetSelectedObjects(fileListView) != null;
                if (s)
                {
                    var g = new NameSelectionFilter();
                    // Saves the selected file names before the move, because the rows' indices
                    // change when they move.
                    g.names = ((IEnumerable) GetSelectedObjects(fileListView)).Cast<Entities.FileEn>().ToList().Select(DelegateCache.Instance.GetFileName2).ToList();

                    // The target is one above the first selected index, but never below zero. A
                    // first index of 3 gives 2, and a first index of 0 stays 0, so the top row
                    // does not move.
                    int i = SingletonHolder063.GetAt(GetSelectedIndices(fileListView), 0, SingletonHolder063.Instance) == 0 ? 0 : SingletonHolder063.GetAt(GetSelectedIndices(fileListView), 0, SingletonHolder063.Instance) - 1;
                    ((BrightIdeasSoftware.ObjectListView)fileListView).MoveObjects(i, ((IEnumerable) GetSelectedObjects(fileListView)).Cast<Entities.FileEn>().ToList());
                    var
                        u = ((IEnumerable) GetItems(fileListView)).OfType<ListViewItem>().Where(g.Matches);
                    // Each row whose file name was saved is passed through SelectState and the
                    // Call helper, so the moved files are marked again by name.
                    foreach (var item in u)
                    {
                        ControlPropertyHelper.SetVisible(item, true, ControlPropertyHelper.SelectState);
                        SingletonHolder013.Call(item, SingletonHolder013.Instance10);
                    }
                }

                // Runs the list action on every path that reaches here, whether or not anything
                // moved.
                ControlActions.Run(fileListView, ControlActions.ListAction);
            }
            catch (Exception x)
            {
                QuinoaHolder.ShowMessage(ValueConverter.GetMessage(x, ValueConverter.Instance), (string) GetResourceByIndex(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand, QuinoaHolder.Instance);
            }
        }

        private void OnMoveDownClicked(object a, EventArgs c)
        {
            try
            {
                // Same grouping check as moving up, using this handler's own group filter and text
                // selector.
                var d = ((IEnumerable) ((BrightIdeasSoftware.ObjectListView)fileListView).Groups).OfType<ListViewGroup>().Where(DelegateCache.Instance.HasGroupValue).Select(DelegateCache.Instance.GetGroupText).Distinct().ToList();

                bool e = GetNameCount(d) != 0;
                if (e)
                {
                    QuinoaHolder.ShowMessage((string) GetResourceByIndex(4982), Localization.StringTable.GetString(4982), MessageBoxButtons.OK, MessageBoxIcon.Hand, QuinoaHolder.Instance);
                    return;
                }

                bool f = GetSelectedObjects(fileListView) != null;
                if (f)
                {
                    var g = new ItemSelection();
                    // The names stored in excludedNames are the ones g.Matches uses below to pick
                    // the moved rows.
                    g.excludedNames = ((IEnumerable) GetSelectedObjects(fileListView)).Cast<Entities.FileEn>().ToList().Select(DelegateCache.Instance.GetFileTitle2).ToList();

                    // The target comes from the helper's result for the last selected item, plus
                    // two. A result of 4 gives a target of 6.
                    int i = SingletonHolder035.IsBelowLimit(((IEnumerable) GetSelectedItems(fileListView)).OfType<BrightIdeasSoftware.OLVListItem>().Last(), SingletonHolder035.Instance04) + 2;

                    MoveListObjects(fileListView, i, ((BrightIdeasSoftware.ObjectListView)fileListView).SelectedObjects.Cast<Entities.FileEn>().ToList());
                    var
                        t = ((IEnumerable) GetItems(fileListView)).OfType<ListViewItem>().Where(g.Matches);
                    foreach (var item in t)
                    {
                        ControlPropertyHelper.SetVisible(item, true, ControlPropertyHelper.SelectState);
                        SingletonHolder013.Call(item, SingletonHolder013.Instance10);
                    }
                }

                ControlActions.Run(fileListView, ControlActions.ListAction);
            }
            catch (Exception @as)
            {
                QuinoaHolder.ShowMessage(ValueConverter.GetMessage(@as, ValueConverter.Instance), Localization.StringTable.GetString(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand, QuinoaHolder.Instance);
            }
        }

        private void OnNewJobClicked(object a, EventArgs c)
        {
            ConfirmAndLoad(true);
        }

        private void OnPrintClicked(object a, EventArgs c)
        {
            StartPrint();
        }

        private void ConfirmClose(object a, FormClosingEventArgs c)
        {
            // The question is asked only while printing; in any other state closing goes ahead
            // untouched.
            bool d = printStatus != PrintingFormStatusEnum.Printing;
            if (d)
            {
                return;
            }

            // A Yes answer returns without changing the closing args. Only a No answer reaches the
            // CancelState call on them.
            bool f = QuinoaHolder.ShowMessage((string) GetResourceByIndex(5152), Localization.StringTable.GetString(5428), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, QuinoaHolder.Instance) == DialogResult.No;
            if (!f)
            {
                return;
            }

            ControlPropertyHelper.SetVisible(c, true, ControlPropertyHelper.CancelState);
        }

        private void ToggleProgress(object a, EventArgs c)
        {
            // The wait-between-copies box's enabled state follows the value read from the collate
            // box, so it is refreshed each time this handler runs.
            SingletonHolder001.SetEnabled(waitBetweenCopiesCheckBox, ControlActions.Run(collateCheckBox, ControlActions.StateGetter), SingletonHolder001.Instance18);
        }
    }
}
