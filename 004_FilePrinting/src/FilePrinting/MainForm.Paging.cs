/*
 * Handles the main form's page and file navigation, the copies key handling, cell edit checks,
 * cell borders and checkbox changes for the file list. The page handlers act only while a file is
 * selected in fileListView. Each one moves the pageHost preview, which is used as an
 * IPdfPreviewView, and then rebuilds statusLabel from the current page, string resource 1484 and a
 * value computed from the selected FileEn. The file handlers only change the list selection, and
 * OnFileListChanged redraws the preview from that selection. Checkbox changes are either cancelled
 * or written to the row's FileEn, and BuildSummary is then called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BrightIdeasSoftware;

using Entities;

using PdfPreview;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Moves the preview back one page and refreshes the status text, doing nothing when no
        /// file is selected.
        /// </summary>
        private void ShowPreviousPage()
        {
            var hasSelection = GetSelectedObject(fileListView) != null;
            if (!hasSelection)
                return;

            // The page moves before the label is written, so the label shows the new page number.
            GoToPreviousPage(pageHost);
            LarchHolder.SetText(statusLabel, QuartzHolder.Concat(((IPdfPreviewView)pageHost).CurrentPage, GetResourceByIndex(1484), SingletonHolder035.IsBelowLimit((FileEn)((ObjectListView)fileListView).SelectedObject, SingletonHolder035.Instance01), QuartzHolder.Instance), LarchHolder.Instance);
        }

        private void OnNextPageClicked(object sender, EventArgs e)
        {
            ShowNextPage();
        }

        private void ShowNextPage()
        {
            var hasSelection = GetSelectedObject(fileListView) != null;
            if (!hasSelection)
                return;

            var file = (FileEn)GetSelectedObject(fileListView);
            // The value computed with Instance02 is the upper bound for the page. When the current
            // page is already at or past it, the method returns. For example, with a bound of 5
            // and the current page at 5, nothing moves.
            var isLastPage = GetCurrentPage(pageHost) >= SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance02);
            if (isLastPage)
                return;

            GoToNextPage(pageHost);
            // The status text uses the same format as the other page handlers and reuses the file
            // read above.
            LarchHolder.SetText(statusLabel, QuartzHolder.Concat(GetCurrentPage(pageHost), Localization.StringTable.GetString(1484), SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance01), QuartzHolder.Instance), LarchHolder.Instance);
        }

        /// <summary>
        /// Jumps to the first page of the selected file's preview and writes the status text in the
        /// same format.
        /// </summary>
        private void OnFirstPageClicked(object sender, EventArgs e)
        {
            var hasSelection = ((ObjectListView)fileListView).SelectedObject != null;
            if (!hasSelection)
                return;

            ((IPdfPreviewView)pageHost).FirstPage();
            LarchHolder.SetText(statusLabel, QuartzHolder.Concat(GetCurrentPage(pageHost), GetResourceByIndex(1484), SingletonHolder035.IsBelowLimit((FileEn)GetSelectedObject(fileListView), SingletonHolder035.Instance01), QuartzHolder.Instance), LarchHolder.Instance);
        }

        /// <summary>
        /// Jumps to the last page and writes the status text in the same format as the other page
        /// handlers.
        /// </summary>
        private void OnLastPageClicked(object sender, EventArgs e)
        {
            var hasSelection = ((ObjectListView)fileListView).SelectedObject != null;
            if (!hasSelection)
                return;

            ((IPdfPreviewView)pageHost).LastPage();
            LarchHolder.SetText(statusLabel, QuartzHolder.Concat(GetCurrentPage(pageHost), GetResourceByIndex(1484), SingletonHolder035.IsBelowLimit((FileEn)GetSelectedObject(fileListView), SingletonHolder035.Instance01), QuartzHolder.Instance), LarchHolder.Instance);
        }

        /// <summary>
        /// Selects the file before the current one, in the order the list view returns its objects.
        /// </summary>
        private void OnPreviousFileClicked(object sender, EventArgs e)
        {
            var hasSelection = GetSelectedObject(fileListView) != null;
            if (!hasSelection)
                return;

            // The objects are copied to a List so that IndexOf can find the selected FileEn's
            // position.
            List<FileEn> list = Enumerable.ToList<FileEn>(Enumerable.Cast<FileEn>((System.Collections.IEnumerable)GetObjects(fileListView)));
            int index = list.IndexOf((FileEn)GetSelectedObject(fileListView));
            // Index 0 is the first file, so there is nothing before it. From index 2 the selection
            // moves to 1.
            var hasPrevious = index != 0;
            if (!hasPrevious)
                return;

            ((ObjectListView)fileListView).SelectedIndex = index - 1;
            ControlPropertySetter.Set(fileListView, index - 1, ControlPropertySetter.Instance);
        }

        private void OnNextFileClicked(object sender, EventArgs e)
        {
            var hasSelection = GetSelectedObject(fileListView) != null;
            if (!hasSelection)
                return;

            List<FileEn> list = Enumerable.ToList<FileEn>(Enumerable.Cast<FileEn>(((ObjectListView)fileListView).Objects));
            int index = list.IndexOf((FileEn)((ObjectListView)fileListView).SelectedObject);
            // With 4 files the last index is 3, and 3 < 3 is false, so the selection stays put.
            var hasNext = index < GetFileCount(list) - 1;
            if (!hasNext)
                return;

            SetSelectedIndex(fileListView, index + 1);
            ControlPropertySetter.Set(fileListView, index + 1, ControlPropertySetter.Instance);
        }

        /// <summary>
        /// When '.' or ',' is typed, the character is swapped for the current culture's separator.
        /// Any other key passes through unchanged.
        /// </summary>
        private void OnCopiesKeyPress(object sender, KeyPressEventArgs e)
        {
            bool isSeparator;
            char keyChar = BrookHolder.GetKeyChar(e, BrookHolder.Instance);
            if (SingletonHolder036.CharEquals(ref keyChar, '.', SingletonHolder036.Instance))
            {
                isSeparator = true;
            }
            else
            {
                // The key character is read again because CharEquals takes it by ref.
                keyChar = BrookHolder.GetKeyChar(e, BrookHolder.Instance);
                isSeparator = SingletonHolder036.CharEquals(ref keyChar, ',', SingletonHolder036.Instance);
            }

            if (!isSeparator)
                return;

            // Uses the first character of the separator string taken from the current culture's
            // number format. For example, a typed '.' becomes ',' when that separator is ",".
            MarshHolder.SetKeyChar(e, StringEncoder.ToCharArray(ValueConverter.Convert(NumberFormatHolder.GetNumberFormat(XenonHolder.GetCurrentCulture(XenonHolder.Instance), NumberFormatHolder.Instance), ValueConverter.SeparatorAccessor), StringEncoder.Instance)[0], MarshHolder.Instance);
        }

        private void OnCellEditValidating(object sender, CellEditEventArgs e)
        {
            // The edited text is parsed and compared with zero. When the comparison holds, the
            // edit is rejected.
            var isInvalid = ValeHolder.Compare(EddyHolder.Parse(ValueConverter.Convert(GetNewValue(e), ValueConverter.TextAccessor), EddyHolder.Instance), decimal.Zero, ValeHolder.Primary);
            if (!isInvalid)
                return;

            LogHelper.Log(Localization.StringTable.GetString(40), LogHelper.Instance);
            // Passes 0 and 1000 to SetRange on the editor's NumericUpDown and then cancels the
            // edit.
            SingletonHolder034.SetRange((NumericUpDown)e.Control, 0, 1000, SingletonHolder034.Instance);
            e.Cancel = true;
        }

        private void OnCellEditFinished(object sender, CellEditEventArgs e)
        {
            // Price totals are recomputed after every finished cell edit.
            ComputePriceTotals();
        }

        private void OnFormatCell2(object sender, FormatCellEventArgs e)
        {
            // Only editable columns get a border: a 2-pixel pen in the configured color, no fill,
            // no padding and square corners.
            var isEditable = IsColumnEditable(e.Column);
            if (!isEditable)
                return;

            var cellBorderDecoration = new CellBorderDecoration();
            SetBorderPen(cellBorderDecoration, new Pen(ConfigLookup.GetColor(Entities.Configuration.Helper.GeneralConfiguration, ConfigLookup.Instance), 2));
            SetFillBrush(cellBorderDecoration, null);
            SetBoundsPadding(cellBorderDecoration, Size.Empty);
            SetCornerRounding(cellBorderDecoration, 0);
            SetSubItemDecoration(GetFormatSubItem(e), cellBorderDecoration);
        }

        private void OnFileListChanged(object sender, EventArgs e)
        {
            // Any change to the list redraws the preview, so the previous-file and next-file
            // handlers show their new file.
            ShowSelectedPdf();
        }

        /// <summary>
        /// Each branch either cancels the check change or stores the new state on the row's FileEn
        /// and calls BuildSummary. The ShouldShowColumn test runs before any column is looked at.
        /// </summary>
        private void OnSubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            // The wrapper holds the event args so that its predicates can pick, from the printer
            // list, the printer that matches the row being checked.
            var filter = new CheckedItemFilter();
            filter.Args = e;

            var isHidden = ShouldShowColumn((FileEn)GetCheckingRowObject(filter.Args), (OLVColumn)GetCheckingColumn(filter.Args));
            if (isHidden)
            {
                ((CancellableEventArgs)filter.Args).Canceled = true;
                return;
            }

            if ((object)filter.Args.Column == duplexColumn)
            {
                // The matching printer's RealName decides whether duplex is possible.
                string printerName = Entities.Configuration.Helper.Printers.printers.Find(filter.MatchesCheckedFile).RealName;
                var isChecked = GetCheckingNewValue(filter.Args) == CheckState.Checked;
                // Only checking is blocked. Unchecking is always accepted, even when the printer
                // cannot print duplex.
                var reject = !CanPrintDuplex(printerName) && isChecked;
                if (reject)
                {
                    ((CancellableEventArgs)filter.Args).Canceled = true;
                    // The message is built from resource 7884, the file's name and resource 7916.
                    LogHelper.Log(XylemHolder.Concat((string)GetResourceByIndex(7884), ValueConverter.Convert((FileEn)GetCheckingRowObject(filter.Args), ValueConverter.NameAccessor), (string)GetResourceByIndex(7916), XylemHolder.Instance), LogHelper.Instance);
                    return;
                }

                ControlPropertyHelper.SetVisible((FileEn)filter.Args.RowObject, GetCheckingNewValue(filter.Args) == CheckState.Checked, ControlPropertyHelper.PrinterSetter);
                BuildSummary();
                return;
            }

            if ((object)GetCheckingColumn(filter.Args) == printColumn)
            {
                ControlPropertyHelper.SetVisible((FileEn)GetCheckingRowObject(filter.Args), filter.Args.NewValue == CheckState.Checked, ControlPropertyHelper.CopiesSetter);
                BuildSummary();
                return;
            }

            if ((object)filter.Args.Column == bordersColumn)
            {
                // Checking in bordersColumn is always cancelled after logging resource 4574.
                LogHelper.Log((string)GetResourceByIndex(4574), LogHelper.Instance);
                ((CancellableEventArgs)filter.Args).Canceled = true;
                return;
            }

            var isErrorColumn = (object)GetCheckingColumn(filter.Args) == colorColumn;
            // Columns other than those named here fall through with no change.
            if (!isErrorColumn)
                return;

            // ControlActions.Evaluate on the matching printer decides whether the box may be
            // checked.
            var printerAllows = ControlActions.Evaluate(Entities.Configuration.Helper.Printers.printers.Find(filter.MatchesCheckedRow), ControlActions.Instance);
            var newChecked = GetCheckingNewValue(filter.Args) == CheckState.Checked;
            var blocked = !printerAllows && newChecked;
            if (blocked)
            {
                ((CancellableEventArgs)filter.Args).Canceled = true;
                return;
            }

            // Unchecking is never blocked here, and the new state is stored through ErrorSetter.
            ControlPropertyHelper.SetVisible((FileEn)GetCheckingRowObject(filter.Args), filter.Args.NewValue == CheckState.Checked, ControlPropertyHelper.ErrorSetter);
            BuildSummary();
        }
    }
}
