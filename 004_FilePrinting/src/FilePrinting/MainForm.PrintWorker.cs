/*
 * Runs the print job's lifecycle on the main form, tracked by the shared printStatus field.
 * StartPrint builds a fresh EntryRepository in fileQueue, sets Printing and hands printWorker to
 * SingletonHolder013. The pause, resume and cancel handlers each act only from certain states and
 * then swap which buttons are visible. The worker's DoWork handler runs Print with a fresh task
 * list. The progress handler branches on an integer code to recolour rows, mark files, update the
 * copy counter or flip a form state, and completion resets the status to None.
 */
namespace FilePrinting {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using BrightIdeasSoftware;
    using Entities;

    internal partial class MainForm : Form {
        /// <summary>
        /// Pausing is accepted only from Printing. The queue is passed to RefreshSource, and the
        /// buttons are swapped so that only resume is visible.
        /// </summary>
        private void OnPauseClicked(object sender, EventArgs e) {
            if (printStatus != Entities.Enums.PrintingFormStatusEnum.Printing) return;
            printStatus = Entities.Enums.PrintingFormStatusEnum.Paused;
            RefreshSource(fileQueue);
            ControlPropertyHelper.SetVisible(pauseButton, false, ControlPropertyHelper.VisibleFlag);
            ControlPropertyHelper.SetVisible(resumeButton, true, ControlPropertyHelper.VisibleFlag);
        }

        /// <summary>
        /// Resuming is accepted only from Paused. The cast expects fileQueue to still hold the
        /// EntryRepository that StartPrint created, and RunAll is called on that same queue.
        /// </summary>
        private void OnResumeClicked(object sender, EventArgs e) {
            if (printStatus != Entities.Enums.PrintingFormStatusEnum.Paused) return;
            printStatus = Entities.Enums.PrintingFormStatusEnum.Printing;
            ((EntryRepository)fileQueue).RunAll();
            ControlPropertyHelper.SetVisible(pauseButton, true, ControlPropertyHelper.VisibleFlag);
            ControlPropertyHelper.SetVisible(resumeButton, false, ControlPropertyHelper.VisibleFlag);
        }

        /// <summary>
        /// Cancelling works from both Printing and Paused. Cancelled stays set until
        /// OnWorkCompleted resets the status to None, so further pause, resume or cancel clicks do
        /// nothing in the meantime.
        /// </summary>
        private void OnCancelPrintClicked(object sender, EventArgs e) {
            if (printStatus != Entities.Enums.PrintingFormStatusEnum.Printing && printStatus != Entities.Enums.PrintingFormStatusEnum.Paused) return;
            printStatus = Entities.Enums.PrintingFormStatusEnum.Cancelled;
            ClearEntries(((EntryRepository)fileQueue).Entries);
            ControlPropertyHelper.SetVisible(emptyTempFolderButton, true, ControlPropertyHelper.VisibleFlag);
        }

        private void OnDoWork(object sender, DoWorkEventArgs e) {
            // The list is recreated on every run so no tasks from an earlier job are carried over.
            // After Print runs, its contents are copied to an array for SingletonHolder031.
            pendingTasks = new List<Task>();
            Print();
            SingletonHolder031.Invoke(pendingTasks.ToArray(), SingletonHolder031.Instance);
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e) {
            FileMatcher matcher = new FileMatcher();
            // The integer code drawn from the progress args selects the branch. Codes 0 to 4 are
            // handled, and any other value changes nothing.
            switch (SingletonHolder035.IsBelowLimit(e, SingletonHolder035.Instance05)) {
                case 0: {
                    matcher.expectedName = (string)SingletonHolder090.Invoke(e, SingletonHolder090.Instance02);
                    List<FileEn> files = ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList();
                    // The index i points both into the objects list and into the view's rows, so
                    // this relies on object order matching row order. For example, if files[2]
                    // passes the JuniperHolder check, row 2 and each of its sub-items get
                    // FirstColor.
                    for (int i = 0; i < files.Count; i++) {
                        if (!JuniperHolder.Invoke(ValueConverter.Invoke(files[i], ValueConverter.NameGetter), matcher.expectedName, JuniperHolder.Secondary)) continue;
                        TextHelper.Invoke(SingletonHolder038.GetRowItem(GetItems(fileListView), i, SingletonHolder038.Instance), ConfigLookup.Invoke(Entities.Configuration.Helper.GeneralConfiguration, ConfigLookup.FirstColor), TextHelper.ItemSetter);
                        for (int n = 0; n < SingletonHolder035.IsBelowLimit(GetSubItems(SingletonHolder038.GetRowItem(GetItems(fileListView), i, SingletonHolder038.Instance)), SingletonHolder035.CountGetter); n++) {
                            TextHelper.Invoke(((ListViewItem.ListViewSubItemCollection)GetSubItems(SingletonHolder038.GetRowItem(((ObjectListView)fileListView).Items, i, SingletonHolder038.Instance)))[n], ConfigLookup.Invoke(Entities.Configuration.Helper.GeneralConfiguration, ConfigLookup.FirstColor), TextHelper.SubItemSetter);
                        }
                    }
                    // A second pass over Objects uses matcher.MatchesName, and each matching file
                    // is passed to MarkFileSelected.
                    List<FileEn> matched = ((ObjectListView)fileListView).Objects.Cast<FileEn>().ToList().Where(matcher.MatchesName).ToList();
                    if (matched != null) {
                        matched.ForEach(DelegateCache.Instance.MarkFileSelected);
                    }
                    SingletonHolder013.Invoke(fileListView, SingletonHolder013.Instance11);
                    break;
                }
                // Resets every sub-item of every row to a colour built from KnownColor.Window,
                // which clears the highlights that codes 0 and 3 apply.
                case 1: {
                    for (int row = 0; row < SingletonHolder035.IsBelowLimit(GetItems(fileListView), SingletonHolder035.Instance07); row++) {
                        for (int col = 0; col < SingletonHolder035.IsBelowLimit(GetSubItems(SingletonHolder038.GetRowItem(GetItems(fileListView), row, SingletonHolder038.Instance)), SingletonHolder035.CountGetter); col++) {
                            TextHelper.Invoke(GetSubItemAt(GetSubItems(SingletonHolder038.GetRowItem(GetItems(fileListView), row, SingletonHolder038.Instance)), col), SingletonHolder018.Invoke(KnownColor.Window, SingletonHolder018.Instance), TextHelper.SubItemSetter);
                        }
                    }
                    break;
                }
                case 2: {
                    // Sets the copy counter's text to the string carried in the progress args.
                    LarchHolder.Invoke(copyCount, (string)SingletonHolder090.Invoke(e, SingletonHolder090.Instance02), LarchHolder.TextSetter);
                    break;
                }
                case 3: {
                    // This mirrors code 0, but it stores the string as expectedExtension, colours
                    // rows with SecondColor and passes matches to MarkFileProcessed. The
                    // JuniperHolder check still compares each file's name value against that
                    // string.
                    matcher.expectedExtension = (string)SingletonHolder090.Invoke(e, SingletonHolder090.Instance02);
                    List<FileEn> files = ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList();
                    for (int row = 0; row < GetFileCount(files); row++) {
                        if (!JuniperHolder.Invoke(ValueConverter.Invoke(files[row], ValueConverter.NameGetter), matcher.expectedExtension, JuniperHolder.Secondary)) continue;
                        TextHelper.Invoke(SingletonHolder038.GetRowItem(GetItems(fileListView), row, SingletonHolder038.Instance), ConfigLookup.Invoke(Entities.Configuration.Helper.GeneralConfiguration, ConfigLookup.SecondColor), TextHelper.ItemSetter);
                        for (int col = 0; col < SingletonHolder035.IsBelowLimit(GetSubItems(SingletonHolder038.GetRowItem(((ObjectListView)fileListView).Items, row, SingletonHolder038.Instance)), SingletonHolder035.CountGetter); col++) {
                            TextHelper.Invoke(GetSubItemAt(GetSubItems(SingletonHolder038.GetRowItem(((ObjectListView)fileListView).Items, row, SingletonHolder038.Instance)), col), ConfigLookup.Invoke(Entities.Configuration.Helper.GeneralConfiguration, ConfigLookup.SecondColor), TextHelper.SubItemSetter);
                        }
                    }
                    List<FileEn> matched = ((ObjectListView)fileListView).Objects.Cast<FileEn>().ToList().Where(matcher.MatchesExtension).ToList();
                    if (matched != null) {
                        matched.ForEach(DelegateCache.Instance.MarkFileProcessed);
                    }
                    SingletonHolder013.Invoke(fileListView, SingletonHolder013.Instance11);
                    break;
                }
                case 4: {
                    // Flips a form-level state by writing back the negation of the value that
                    // StateGetter reads.
                    ControlPropertyHelper.SetVisible(this, !ControlActions.Invoke(this, ControlActions.StateGetter), ControlPropertyHelper.StateSetter);
                    break;
                }
            }
        }

        /// <summary>
        /// ConfigureLayout runs before the status returns to None. From then on every button
        /// handler ignores clicks until StartPrint sets Printing again.
        /// </summary>
        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ConfigureLayout();
            printStatus = Entities.Enums.PrintingFormStatusEnum.None;
        }

        private void StartPrint() {
            // A null Objects collection returns before any state changes, so printStatus and
            // fileQueue keep their previous values.
            if (((ObjectListView)fileListView).Objects == null) return;
            fileQueue = new EntryRepository();
            // The message built from resources 5442 and 5600, with an OK button and an asterisk
            // icon, is shown before SaveJob runs.
            QuinoaHolder.Invoke((string)GetResourceByIndex(5442), (string)GetResourceByIndex(5600), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, QuinoaHolder.Instance);
            SaveJob(null, null);
            isBusy = true;
            LarchHolder.Invoke(copyCount, (string)GetResourceByIndex(182), LarchHolder.TextSetter);
            // Printing is set before UpdateControlStates runs and before printWorker is handed to
            // SingletonHolder013.
            printStatus = Entities.Enums.PrintingFormStatusEnum.Printing;
            UpdateControlStates();
            SingletonHolder013.Invoke(printWorker, SingletonHolder013.Instance12);
        }
    }
}
