/*
 * Sets the form's starting control state: hides the progress bar and cancel button, enables the
 * lists and buttons, turns on single-click editing and drag-and-drop for the file list, applies a
 * filter per item name, then refreshes rows.
 */
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        private void ConfigureLayout()
        {
            ControlPropertyHelper.SetVisible(progressBar, false, ControlPropertyHelper.VisibleFlag);
            SingletonHolder001.SetEnabled(summaryListView, true, SingletonHolder001.EnabledFlag);
            SingletonHolder001.SetEnabled(addFilesButton, true, SingletonHolder001.EnabledFlag);
            ControlPropertyHelper.SetVisible(printButton, true, ControlPropertyHelper.VisibleFlag);
            SingletonHolder001.SetEnabled(printButton, true, SingletonHolder001.EnabledFlag);

            // Cells enter edit mode on the first click instead of needing a double click.
            SetCellEditActivation(fileListView, ObjectListView.CellEditActivateMode.SingleClick);
            SingletonHolder109.SetColumnValue(fileListView, RavenHolder.GetColumnIndex(RavenHolder.Source), SingletonHolder109.ColumnKey);
            SetSimpleDragSource(fileListView, true);
            SetSimpleDropSink(fileListView, true);

            // ApplyColumnFilter runs once for each entry in ItemNames, in list order.
            ItemNames.ForEach(ApplyColumnFilter);

            SingletonHolder001.SetEnabled(newJobButton, true, SingletonHolder001.EnabledFlag);

            // The loop bound comes from IsBelowLimit and is re-evaluated on every pass.
            for (int index = 0; index < SingletonHolder035.IsBelowLimit(GetItems(fileListView), SingletonHolder035.Limit); index++)
            {
                // Each fetched row is cast to OLVListItem, so a row of any other type throws
                // InvalidCastException.
                RefreshListItem(fileListView, (OLVListItem)SingletonHolder038.GetRowItem(GetItems(fileListView), index, SingletonHolder038.RowIndex));
            }

            ControlPropertyHelper.SetVisible(cancelButton, false, ControlPropertyHelper.VisibleFlag);
        }
    }
}
