/*
 * Validates and commits in-place cell edits in the main window's file list, and filters keys typed
 * into numeric editors. OnPrinterCellEditing checks each proposed value by column and sets Cancel
 * to reject it, reporting through indexed resource strings. OnPrinterCellEditFinished then checks
 * the printer again and stores the chosen visible name as the new value. Both handlers map the
 * combo box text to a real printer name through the shared Printers list, and skip the online test
 * when the offline printers box is checked. ProcessFileEntries prefixes each selected entry's path
 * with the repository name.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities;
using static Entities.Configuration.Helper;
using FilePrinting.Properties;

namespace FilePrinting
{
    partial class MainForm : Form
    {
        /// <summary>
        /// Validate the entry on the ObjectListView control.
        /// </summary>
        private void OnPrinterCellEditing(object sender, CellEditEventArgs e)
        {
            // A copies value is rejected only when negative, so zero is accepted; the cast assumes
            // the editor supplies a boxed int.
            if (e.Column == copiesColumn)
            {
                if ((int) e.NewValue < 0)
                {
                    //Cancel text editing
                    e.Cancel = true;
                    ((NumericUpDown) e.Control).Select(0, 1000);
                    Console.WriteLine((string) GetResourceByIndex(7984));
                }
            }
            else if (e.Column == printerColumn)
            {
                var selectedPrinter = (string) ((ComboBox) e.Control).SelectedItem;
                // Picking the printer the cell already holds counts as no change, and the edit is
                // cancelled.
                if (e.Value.ToString() == selectedPrinter)
                {
                    //Cancel text editing
                    e.Cancel = true;
                    MessageBox.Show((string) GetResourceByIndex(8006));
                    return;
                }

                var fileEntry = (FileEn) e.RowObject;
                // The confirmation appears only when the row already has a printer; answering No
                // keeps the old one.
                if (!String.IsNullOrEmpty(fileEntry.Printer))
                {
                    if (MessageBox.Show((string) GetResourceByIndex(8020), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        //Cancel text editing
                        e.Cancel = true;
                        MessageBox.Show((string) GetResourceByIndex(8006));
                        return;
                    }
                }

                //Get Printer real name
                var printerRealName = Printers.printers.Find(x => x.VisibleName == ((ComboBox) e.Control).Text).RealName;
                // Offline is reported only when the offline printers box is unchecked and the
                // printer fails the online test; a checked box allows any printer.
                var isOffline = !offlinePrintersCheckBox.Checked && !IsPrinterOnline(printerRealName);
                if (isOffline)
                {
                    Console.WriteLine(String.Concat((string) GetResourceByIndex(5638), printerRealName, (string) GetResourceByIndex(5668)));
                    //Cancel text editing
                    e.Cancel = true;
                    MessageBox.Show((string) GetResourceByIndex(8006));
                }
            }
            else if (e.Column == rangeColumn)
            {
                // The range text is checked against this row's page count.
                if (!Common.CommonMethods.IsValidRange(e.NewValue.ToString(), ((FileEn) e.RowObject).Pages))
                {
                    //Cancel text editing
                    e.Cancel = true;
                    Console.WriteLine((string) GetResourceByIndex(8298));
                }
            }
            else if (e.Column == printTypeColumn || e.Column == modifiedColumn || e.Column == columnsColumn
                     || e.Column == rowsColumn || e.Column == orientationColumn || e.Column == pagesPerSheetColumn)
            {
                // These columns cannot be edited here: every attempt is cancelled.
                Console.WriteLine((string) GetResourceByIndex(4574));
                //Cancel text editing
                e.Cancel = true;
                MessageBox.Show((string) GetResourceByIndex(8006));
            }
        }

        /// <summary>
        /// Apply the selected printer to the current record.
        /// </summary>
        private void OnPrinterCellEditFinished(object sender, CellEditEventArgs e)
        {
            // Runs once editing ends and ignores edits already cancelled; the printer is tested
            // again here before its value is stored.
            if (e.Column == printerColumn && !e.Cancel)
            {
                var comboBox = e.Control as ComboBox;
                if (comboBox == null)
                    return;

                // With nothing selected, the combo box falls back to the cell's current value, so
                // SelectedItem below is not left empty.
                if (comboBox.SelectedItem == null)
                    comboBox.SelectedItem = e.Value;

                //Get Printer real name
                var printerRealName = Printers.printers.Find(x => x.VisibleName == ((ComboBox) e.Control).Text).RealName;
                if (!offlinePrintersCheckBox.Checked && !IsPrinterOnline(printerRealName))
                {
                    Console.WriteLine(String.Concat((string) GetResourceByIndex(5638), printerRealName, (string) GetResourceByIndex(5668)));
                    e.Cancel = true;
                }
                else
                {
                    // The stored value is the visible name from the combo box, not the real
                    // printer name.
                    e.NewValue = comboBox.SelectedItem.ToString();
                }
            }
        }

        private void ProcessFileEntries(object sender, EventArgs e)
        {
            // Only the selected rows are changed, and each one gets the repository name and a
            // BACKSLASH constant prepended to its path.
            var files = fileListView.SelectedObjects.Cast<FileEn>().ToList();
            files.ForEach(x => x.SourceFilePath = $@"{Settings.Default.repositoryName}{Common.Code.Constants.BACKSLASH}{x.SourceFilePath}");
        }

        private void HandleBeforeSorting(object sender, BeforeSortingEventArgs e)
        {
        }

        private void OnNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            var keyChar = e.KeyChar;
            // replace the decimal character with the separator of the current culture
            if (keyChar.Equals('.'))
                e.KeyChar = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            // if it isn't a digit, comma, minus sign or backspace, cancel the press
            var reject = !(char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == '-' || e.KeyChar == 8);
            // Setting Handled drops the key; character code 8 is backspace.
            if (reject)
                e.Handled = true;
        }
    }
}
