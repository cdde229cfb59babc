/*
 * Reacts to edits and formatting in the file list view. After an edit to a tracked column, it
 * updates that file's layout and printer-dependent settings, then rebuilds the summary and
 * preview. While drawing, it outlines editable cells and colours cells that ShouldShowColumn
 * flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entities;
using BrightIdeasSoftware;
using Entities.Configuration;
using Common;
using System.Security.Principal;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        #region Events
        private void OnCellEditFinishing(object sender, CellEditEventArgs e)
        {
            var context = new CellEditContext();
            context.EditArgs = e;
            // A null or unchanged value returns before any recalculation, so the summary, preview
            // and row refresh run only for real changes.
            var unchanged = e.NewValue == null || e.NewValue.Equals(e.Value);
            if (unchanged)
            {
                return;
            }

            var column = e.Column;
            var tracked = column == this.rangeColumn
                || column == this.pagesPerSheetColumn
                || column == this.orientationColumn
                || column == this.columnsColumn
                || column == this.rowsColumn
                || column == this.printTypeColumn
                || column == this.bordersColumn
                || column == this.modifiedColumn
                || column == this.printerColumn;

            if (tracked)
            {
                var file = (FileEn)e.RowObject;
                // Range, pages-per-sheet, print type, borders, modified and printer edits copy
                // columns, rows and target orientation from the orientation entry that
                // MatchesOrientation picks. Orientation, columns and rows edits instead derive
                // PagesPerPage.
                if (column != this.orientationColumn && column != this.columnsColumn && column != this.rowsColumn)
                {
                    var orientation = Helper.OrientationConfiguration.Orientations.Find(context.MatchesOrientation);
                    file.ColsPrint = orientation.Cols;
                    file.RowsPrint = orientation.Rows;
                    file.OrientationPrint = orientation.DestinationOrientation;
                }
                else
                {
                    var selectedOrientation = Helper.OrientationConfiguration.Orientations.Find(context.IsOrientationChecked);
                    // If no orientation entry is checked, PagesPerPage falls back to resource
                    // string 7968.
                    file.PagesPerPage = selectedOrientation != null
                        ? selectedOrientation.Pagesperpage
                        : (string)GetResourceByIndex(7968);
                }

                if (column == this.printerColumn)
                {
                    string printerName = Helper.Printers.printers.Find(context.MatchesFileName).RealName;
                    // Duplex is only turned off here, never turned on, when the chosen printer's
                    // real name cannot print duplex.
                    if (file.Duplex && !CanPrintDuplex(printerName))
                    {
                        file.Duplex = false;
                    }

                    file.Color = Helper.Printers.printers.Find(context.MatchesRowFileName).IsColorPrinter;
                }
            }

            BuildSummary();
            ShowSelectedPdf();
            // Only the currently selected rows are refreshed.
            this.fileListView.RefreshObjects(this.fileListView.SelectedObjects);
        }

        private void OnFormatCell(object sender, FormatCellEventArgs e)
        {
            var job = (FileEn)((FormatRowEventArgs)e).Model;
            // A true result both suppresses the edit border and triggers the red text below.
            var invalid = ShouldShowColumn(job, e.Column);
            if (e.Column.IsEditable && e.Column != this.deleteColumn && !invalid)
            {
                var border = new CellBorderDecoration();
                // A 2-pixel pen in the configured border colour, with no fill, padding or
                // rounding, draws a plain outline over the cell.
                border.BorderPen = new Pen(Helper.GeneralConfiguration.BorderColor, 2);
                border.FillBrush = null;
                border.BoundsPadding = Size.Empty;
                border.CornerRounding = 0.0f;
                e.SubItem.Decoration = border;
            }

            if (invalid)
            {
                if (e.Column == this.colorColumn)
                {
                    // The colour column uses dark red, and every other flagged column uses red.
                    // The subitem is chosen by the column's display index.
                    e.Item.SubItems[e.Column.DisplayIndex].ForeColor = Color.DarkRed;
                }
                else
                {
                    e.Item.SubItems[e.Column.DisplayIndex].ForeColor = Color.Red;
                }
            }
        }
        #endregion
    }
}
