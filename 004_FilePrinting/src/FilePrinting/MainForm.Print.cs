/*
 * Prints the files selected in the file list. It first works out which files to print, maps each
 * one to a configured printer's name and, unless the offline-printers checkbox action returns
 * true, stops with a message if any of those printers is offline. When the quantity is one or the
 * stack checkbox is set, it makes a single pass with one task per configured printer. Otherwise it
 * repeats the per-printer pass once per copy and can prompt the user between copies. A shared
 * printStatus field lets other code pause or cancel the run between printers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities;
using Entities.Configuration;
using Entities.Enums;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        private void Print()
        {
            // This runs before the emptiness check, so it happens even when there is nothing to
            // print.
            ControlPropertySetter.Invoke(printWorker, 1, ControlPropertySetter.Instance);

            // A null object list, a null item list or an item count of zero all end the call here
            // with no message.
            bool nothingToPrint = GetObjects(fileListView) == null
                || GetItems(fileListView) == null
                || ((ICollection)GetItems(fileListView)).Count == 0;
            if (nothingToPrint)
                return;

            ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList().ForEach(DelegateCache.Instance.ClearFileFlags);

            // With zero or one group, the flat object list is filtered directly; with several
            // groups, each group's rows are filtered and then mapped back to their files. Flags
            // are cleared just above, before either kind of selection runs.
            bool singleGroup = ((ICollection)GetGroups(fileListView)).Count <= 1;
            List<FileEn> filesToPrint;
            if (singleGroup)
            {
                List<FileEn> allFiles = ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList();
                filesToPrint = allFiles.Where(DelegateCache.Instance.IsFileFlagged2).ToList();
            }
            else
            {
                filesToPrint = new List<FileEn>();
                // The files are collected in group order, then in row order within each group.
                foreach (ListViewGroup group in ((ObjectListView)fileListView).Groups)
                {
                    IEnumerable<OLVListItem> groupItems = ((IEnumerable)GetGroupItems(group)).OfType<OLVListItem>();
                    filesToPrint.AddRange(groupItems
                        .Where(DelegateCache.Instance.IsItemFlagged)
                        .Select(DelegateCache.Instance.GetRowFile)
                        .ToList());
                }
            }

            List<string> printerNames = new List<string>();
            foreach (FileEn file in filesToPrint)
            {
                PrinterFilter filter = new PrinterFilter();
                filter.File = file;
                // The first configured printer whose MatchesPrinter accepts the file gives the
                // name. One name is added per file, so the list can hold duplicates.
                printerNames.Add(Entities.Configuration.Helper.Printers.printers.Find(filter.MatchesPrinter).RealName);
            }
            // For example, three files that map to A, A and B leave ["A", "B"], so each printer is
            // checked only once.
            printerNames = printerNames.Distinct().ToList();

            foreach (string printerName in printerNames)
            {
                // The first offline printer found aborts the whole run before any print task
                // starts.
                bool printerOffline = !ControlActions.Invoke(offlinePrintersCheckBox, ControlActions.Instance01) && !IsPrinterOnline(printerName);
                if (printerOffline)
                {
                    ShowMessage(string.Format((string)GetResourceByIndex(5638), printerName, Localization.StringTable.GetString(5668)), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // The quantity must be exactly one for this mode, unless the stack checkbox action
            // returns true.
            bool printPerPrinter = ((NumericUpDown)quantityBox).Value == decimal.One
                || ControlActions.Invoke(stackCheckBox, ControlActions.Instance03);

            if (printPerPrinter)
            {
                List<Task> tasks = new List<Task>();
                // This loops over every configured printer, not just the names checked above; a
                // printer that matches no file starts no task.
                foreach (Printer printer in Entities.Configuration.Helper.Printers.printers)
                {
                    PrintJobContext context = new PrintJobContext();
                    context.owner = this;
                    context.printer = printer;
                    InstanceHolder job = new InstanceHolder();
                    job.matcher = context;

                    // This empty loop spins on the current thread until other code moves
                    // printStatus out of Paused.
                    while (printStatus == PrintingFormStatusEnum.Paused)
                    {
                    }
                    // Cancelling returns without waiting for tasks already started and skips
                    // ValidatePrintSelection.
                    if (printStatus == PrintingFormStatusEnum.Cancelled)
                        return;

                    job.files = new List<FileEn>();
                    filesToPrint.Where(job.matcher.MatchesFile).ToList().ForEach(job.AddFile);
                    if (job.files.Count > 0)
                    {
                        Task task = Task.Factory.StartNew(job.PrintFiles);
                        tasks.Add(task);
                    }
                }
                // This blocks until every started printer task has finished.
                Task.WaitAll((Task[])GetTasksArray(tasks));

                OliveHolder.Invoke(printWorker, 2, ((NumericUpDown)quantityBox).Value.ToString(), OliveHolder.Primary);
                ValidatePrintSelection();
                return;
            }

            // The int counter is compared with the decimal quantity, so a quantity of 3 runs
            // copies 0, 1 and 2. Each copy resets the marks and prints the same filesToPrint
            // again.
            for (int copy = 0; copy < ((NumericUpDown)quantityBox).Value; copy++)
            {
                isBusy = true;
                ControlPropertySetter.Invoke(printWorker, 1, ControlPropertySetter.Instance);
                ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList().ForEach(DelegateCache.Instance.UnmarkFile);

                List<Task> printerTasks = new List<Task>();
                foreach (Printer printer in Entities.Configuration.Helper.Printers.printers)
                {
                    PrinterBinding binding = new PrinterBinding();
                    binding.Form = this;
                    binding.Printer = printer;
                    FileBatch batch = new FileBatch();
                    batch.Owner = binding;

                    while (printStatus == PrintingFormStatusEnum.Paused)
                    {
                    }
                    // A cancel here also leaves running tasks unawaited and skips
                    // ValidatePrintSelection.
                    if (printStatus == PrintingFormStatusEnum.Cancelled)
                        return;

                    batch.Files = new List<FileEn>();
                    filesToPrint.Where(batch.Owner.MatchesPrinter).ToList().ForEach(batch.AddFile);
                    if (GetFileCount(batch.Files) > 0)
                    {
                        Task task = Task.Factory.StartNew(batch.PrintFiles);
                        printerTasks.Add(task);
                    }
                }
                Task.WaitAll((Task[])GetTasksArray(printerTasks));

                // The prompt appears only between copies: with a quantity of 3 it follows copies 0
                // and 1, never the last one.
                bool waitForUser = ControlActions.Invoke(waitBetweenCopiesCheckBox, ControlActions.Instance02)
                    && copy + 1 < ((NumericUpDown)quantityBox).Value;

                if (waitForUser)
                {
                    LoadSelectableFiles();
                    // The copy number shown is copyCount, passed through the two helpers, plus
                    // one. The else branch makes the same update without prompting.
                    int nextCopy = SingletonHolder087.Invoke(ValueConverter.Invoke(copyCount, ValueConverter.Instance), SingletonHolder087.Instance01) + 1;
                    OliveHolder.Invoke(printWorker, 2, nextCopy.ToString(), OliveHolder.Primary);
                    DocumentConversion.DocumentConverter.PlaySound(null);
                    // Cancel leaves the copy loop early, and OK goes on to the next copy. In both
                    // cases control still reaches ValidatePrintSelection.
                    bool cancelled = ShowMessage(string.Format((string)GetResourceByIndex(5710), (object)(copy + 1)), Localization.StringTable.GetString(5810), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel;
                    if (cancelled)
                        break;
                }
                else
                {
                    int nextCopy = SingletonHolder087.Invoke(ValueConverter.Invoke(copyCount, ValueConverter.Instance), SingletonHolder087.Instance01) + 1;
                    OliveHolder.Invoke(printWorker, 2, nextCopy.ToString(), OliveHolder.Primary);
                }
            }

            // This is reached after the last copy or after the user cancels at a prompt.
            ValidatePrintSelection();
        }
    }
}
