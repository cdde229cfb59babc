/*
 * Menu and button handlers act on the files selected in fileListView. Each one reads the selection
 * through GetSelectedObjects, changes every file through a DelegateCache.Instance delegate, then
 * refreshes those rows and calls BuildSummary. The printer-menu handler checks the clicked printer
 * against the printer configuration list. It checks, in order, that the printer is connected, that
 * it can duplex and that the user confirms, and it stops at the first check that fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;

using Common;
using Entities;

namespace FilePrinting
{
    
    internal partial class MainForm : Form
    {
        private void BuildPrinterList(object sender, EventArgs e)
        {
            // Collects the real name of each selected file's printer, matching the file's Printer
            // value against each printer's VisibleName.
            List<string> allPrinters = new List<string>();
            GetSelectedObjects(fileListView).Cast<FileEn>().ToList().ForEach(x =>
               {
                   allPrinters.Add(Entities.Configuration.Helper.Printers.printers.Find(printer => printer.VisibleName == x.Printer).RealName);
               });
            // Distinct means a printer shared by several files is checked and reported at most
            // once.
            allPrinters = allPrinters.Distinct().ToList();
            foreach (var thisPrinter in allPrinters)
            {
                var duplex = Entities.Configuration.Helper.Printers.printers.Find(p => p.RealName == thisPrinter);
                // The first printer without IsColorPrinter shows a message with its visible name
                // and ends the handler, so no file is marked unless every printer passes.
                if (!duplex.IsColorPrinter)
                {
                    MessageBox.Show(Localization.StringTable.GetString(7884) + Entities.Configuration.Helper.Printers.printers.Find(p => p.RealName == thisPrinter).VisibleName + Localization.StringTable.GetString(9484));
                    return;
                }
            }
            GetSelectedObjects(fileListView).Cast<FileEn>().ToList().ForEach(DelegateCache.Instance.MarkFile);
            RefreshObjectList(fileListView, GetSelectedObjects(fileListView));
            BuildSummary();
        }

        private void ShowInfoMessage(object sender, EventArgs e)
        {
            MessageBox.Show((string)GetResourceByIndex(4574));
        }

        private void OnPrinterMenuClick(object sender, EventArgs e)
        {
            MenuPrintContext context = new MenuPrintContext();
            context.PrinterName = ((MenuItem)sender).Text;
            // These are the distinct printer names of the selection, used to detect a selection
            // that already uses the clicked printer.
            List<string> printerNames = GetSelectedObjects(fileListView).Cast<FileEn>().ToList().Select(DelegateCache.Instance.GetPrinterName).Distinct().ToList();
            // If every selected file already uses the clicked printer, for example both files are
            // on the same printer as the clicked one, nothing changes and no check runs.
            if (GetNameCount(printerNames) == 1 && printerNames[0] == context.PrinterName)
            {
                return;
            }

            string printerName = Entities.Configuration.Helper.Printers.printers.Find(context.MatchesPrinterName).RealName;
            // The connection check is skipped while offlinePrintersCheckBox is ticked.
            if (!offlinePrintersCheckBox.Checked && !CommonMethods.IsPrinterConnected(printerName))
            {
                MessageBox.Show((string)GetResourceByIndex(5638) + printerName + (string)GetResourceByIndex(5668));
                return;
            }

            // The printer only needs duplex support when at least one selected file is flagged.
            if (GetSelectedObjects(fileListView).Cast<FileEn>().ToList().Find(DelegateCache.Instance.IsFileFlagged) != null && !CommonMethods.CanDuplex(printerName))
            {
                MessageBox.Show(Localization.StringTable.GetString(7884) + printerName + (string)GetResourceByIndex(7916));
                return;
            }

            // Answering No leaves every file unchanged, because ApplyToFile has not run yet.
            if (GetSelectedObjects(fileListView).Cast<FileEn>().ToList().Where(DelegateCache.Instance.IsFileNotRestricted).Count() > 0)
            {
                if (MessageBox.Show((string)GetResourceByIndex(9550), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // IsEnabled takes the color capability of the clicked printer, and ApplyToFile copies
            // it into each selected file.
            context.IsEnabled = Entities.Configuration.Helper.Printers.printers.Find(context.MatchesPrinterNameCopy).IsColorPrinter;
            fileListView.SelectedObjects.Cast<FileEn>().ToList().ForEach(context.ApplyToFile);
            RefreshObjectList(fileListView, fileListView.SelectedObjects);
            BuildSummary();
            // A preview opens only when exactly one file is selected.
            if (GetSelectedObjects(fileListView).Count == 1)
            {
                ShowSelectedPdf();
            }
        }

        /// <summary>
        /// Returns (area, size) for the selected files that pass IsFileVisible2. Area sums enabled
        /// files only and size sums files that are not oversized, so one file can count toward one
        /// total and not the other. If the list has no objects or items, the result is (0, 0).
        /// </summary>
        private Tuple<int, int> GetSelectedTotals()
        {
            if (fileListView.Objects != null && fileListView.Items != null)
            {
                List<FileEn> visibleFiles = fileListView.SelectedObjects.Cast<FileEn>().ToList().Where(DelegateCache.Instance.IsFileVisible2).ToList();
                int area = 0;
                int size = 0;
                area += visibleFiles.Where(DelegateCache.Instance.IsFileEnabled).Sum(DelegateCache.Instance.GetFileArea);
                size += visibleFiles.Where(DelegateCache.Instance.IsFileNotOversized).Sum(DelegateCache.Instance.GetFileSize);
                return new Tuple<int, int>(area, size);
            }
            return new Tuple<int, int>(0, 0);
        }

        private void Print(object sender, EventArgs e)
        {
            // Hides every selected file, then refreshes only those rows and the summary.
            GetSelectedObjects(fileListView).Cast<FileEn>().ToList().ForEach(DelegateCache.Instance.FlagFileAsHidden);
            fileListView.RefreshObjects(GetSelectedObjects(fileListView));
            BuildSummary();
        }

        private void ApplyFileActions(object sender, EventArgs e)
        {
            // Unhides every selected file, reversing what Print does to the selection.
            GetSelectedObjects(fileListView).Cast<FileEn>().ToList().ForEach(DelegateCache.Instance.UnflagFileAsHidden);
            fileListView.RefreshObjects(GetSelectedObjects(fileListView));
            BuildSummary();
        }

        private void RebuildGroupedView(object sender, EventArgs e)
        {
            GroupContext context = new GroupContext();
            // The selection is captured before regrouping and sorting, and the file names taken
            // from it later select the matching items again.
            List<FileEn> files = GetSelectedObjects(fileListView).Cast<FileEn>().ToList();
            files.ForEach(DelegateCache.Instance.PrintWithDefaults);
            BuildGroups3();
            RefreshObjectList(fileListView, files);
            // Groups are built unsorted first, then the list is sorted ascending by sortColumn.
            fileListView.BuildGroups((OLVColumn)sortColumn, SortOrder.None);
            SortListObjects(fileListView, sortColumn, SortOrder.Ascending);
            context.Names = files.Select(DelegateCache.Instance.GetFileName).ToList();
            foreach (ListViewItem item in fileListView.Items.OfType<ListViewItem>().Where(context.ContainsSelectedFile))
            {
                item.Selected = true;
                item.EnsureVisible();
            }
            // Price totals are computed last, after the files, grouping and selection are all up
            // to date.
            ComputePriceTotals();
        }

    }
}
