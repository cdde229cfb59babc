/*
 * Runs a print job from a background worker and tracks it through the shared fileQueue.
 * StartPrintJobs queues one weighted FileEntry per file and starts a task running SendFileName for
 * each. CheckFileInQueue polls until a given name leaves the queue, then reports it through
 * printWorker. LoadSelectableFiles and ValidatePrintSelection poll until no queued entry matches
 * the listed files, and ValidatePrintSelection then shows a final message. ShowMessage runs its
 * dialog on the UI thread, so worker code can call it. printStatus, read on the worker thread,
 * controls pausing and cancelling between files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace FilePrinting
{
  internal partial class MainForm : Form
  {
    private void StartPrintJobs(List<Entities.FileEn> files)
    {
      try
      {
        // Files are handled in list order, and printStatus is checked before each one is queued. A
        // cancel therefore stops only files not yet queued.
        int index = 0;
        while (index < files.Count)
        {
          MainForm.FileNotifier notifier = new MainForm.FileNotifier();
          notifier.Form = this;
          notifier.File = files[index];
          // Spins with no sleep while the status is Paused, so the worker holds here until another
          // thread changes printStatus.
          while (this.printStatus == Entities.Enums.PrintingFormStatusEnum.Paused)
            ;
          if (this.printStatus == Entities.Enums.PrintingFormStatusEnum.Cancelled)
            return;
          // Progress code 3 carries the file path and is reported before the file's entry joins
          // the queue.
          this.printWorker.ReportProgress(3, notifier.File.InternalFilePath);
          // The entry weight is pages × copies × quantity × num. For example, 2 pages, 3 copies
          // and quantity 1 give 2×3×1×10 = 60.
          int num = 10;
          ((MainForm.EntryRepository) this.fileQueue).Enqueue(new MainForm.FileEntry(notifier.File.InternalFilePath, notifier.File.Pages * notifier.File.Copies * (int) ((NumericUpDown) this.quantityBox).Value * num));
          // Waits one second after enqueuing and before starting this file's task.
          Thread.Sleep(1000);
          Task task = Task.Factory.StartNew(new Action(notifier.SendFileName));
          this.pendingTasks.Add(task);
          ++index;
        }
      }
      catch (Exception ex)
      {
        // Any exception ends the loop, so later files are not queued. The message, stack trace and
        // source go to ShowMessage.
        this.ShowMessage(ex.Message + "\r\n" + ex.StackTrace + "\r\n" + ex.Source, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    private DialogResult ShowMessage(
      string text,
      string caption = "",
      MessageBoxButtons buttons = MessageBoxButtons.OK,
      MessageBoxIcon icon = MessageBoxIcon.Asterisk)
    {
      MainForm.MessageDialog dialog = new MainForm.MessageDialog();
      dialog.Text = text;
      dialog.Caption = caption;
      dialog.Buttons = buttons;
      dialog.Icon = icon;
      // Invoke runs dialog.Show on the form's UI thread and blocks the caller until the dialog
      // returns its result.
      return (DialogResult) this.Invoke(new Func<DialogResult>(dialog.Show));
    }

    private void CheckFileInQueue(string fileName)
    {
      Console.WriteLine((string) GetResourceByIndex(5856) + fileName);
      // Blocks the calling thread, checking every pollIntervalMs, until no entry with this name is
      // left in fileQueue.
      while (GetEntryByName(this.fileQueue, fileName) != null)
        Thread.Sleep(this.pollIntervalMs);
      this.AppendPrintedFileMessage(fileName);
    }

    private void AppendPrintedFileMessage(string fileName)
    {
      Console.WriteLine((string) GetResourceByIndex(5894) + fileName);
      // Progress code 0 tells the worker's progress handler that this file has finished.
      this.printWorker.ReportProgress(0, fileName);
    }

    private void LoadSelectableFiles()
    {
      bool waiting = true;
      // Only flagged, non-excluded rows count, and they are matched by the name
      // GetFileDisplayName2 gives.
      List<string> strList = ((ObjectListView) this.fileListView).Objects.Cast<Entities.FileEn>().ToList().Where<Entities.FileEn>(new Func<Entities.FileEn, bool>(MainForm.DelegateCache.Instance.IsFlaggedAndNotExcluded)).ToList().Select<Entities.FileEn, string>(new Func<Entities.FileEn, string>(MainForm.DelegateCache.Instance.GetFileDisplayName2)).ToList<string>();
      while (waiting)
      {
        if (((MainForm.EntryRepository) this.fileQueue).Entries.Count > 0)
        {
          // Scans a snapshot in order. A match sleeps and restarts the scan. For example, with
          // queue entries "a","b" and list "b", "a" sets waiting false, then "b" sets it true
          // again.
          foreach (MainForm.FileEntry entry in ((MainForm.EntryRepository) this.fileQueue).Snapshot())
          {
            if (strList.Contains((string) GetEntryValue(entry)))
            {
              Thread.Sleep(this.pollIntervalMs);
              waiting = true;
              break;
            }
            waiting = false;
          }
        }
        else
          waiting = false;
      }
    }

    private void ValidatePrintSelection()
    {
      // Does nothing unless a print run has marked the form busy.
      if (!this.isBusy)
        return;
      bool waiting = true;
      List<string> strings = ((ObjectListView) this.fileListView).Objects.Cast<Entities.FileEn>().ToList().Where<Entities.FileEn>(new Func<Entities.FileEn, bool>(MainForm.DelegateCache.Instance.IsFileVisible)).ToList().Select<Entities.FileEn, string>(new Func<Entities.FileEn, string>(MainForm.DelegateCache.Instance.GetFileKey)).ToList<string>();
      while (waiting)
      {
        if (((MainForm.EntryRepository) this.fileQueue).Entries.Count > 0)
        {
          foreach (MainForm.FileEntry entry in ((MainForm.EntryRepository) this.fileQueue).Snapshot())
          {
            if (strings.Contains((string) GetEntryValue(entry)))
            {
              Thread.Sleep(this.pollIntervalMs);
              waiting = true;
              break;
            }
            waiting = false;
          }
        }
        else
          waiting = false;
      }
      // The message appears only when copyCount's text equals the quantity's string, e.g. "3" and
      // 3.
      if (((Control) this.copyCount).Text == ((NumericUpDown) this.quantityBox).Value.ToString() && this.isBusy)
      {
        string message = this.printStatus == Entities.Enums.PrintingFormStatusEnum.Cancelled ? (string) GetResourceByIndex(5930) : (string) GetResourceByIndex(6026);
        this.ShowMessage(message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        this.RefreshDriveStatus();
      }
      // Cleared even when no message was shown, so a later call returns at once.
      this.isBusy = false;
    }

    private void UpdateControlStates()
    {
      ((Control) this.progressBar).Visible = true;
      ((ProgressBar) this.progressBar).Style = ProgressBarStyle.Marquee;
      ((Control) this.summaryListView).Enabled = false;
      ((Control) this.addFilesButton).Enabled = false;
      // While printing, the print button is hidden as well as disabled.
      if (this.printStatus == Entities.Enums.PrintingFormStatusEnum.Printing)
        ((Control) this.printButton).Visible = false;
      ((Control) this.printButton).Enabled = false;
      ((ObjectListView) this.fileListView).SelectedObjects = null;
      ((ObjectListView) this.fileListView).CellEditActivation = ObjectListView.CellEditActivateMode.None;
      SingletonHolder109.SetColumnValue(this.fileListView, RavenHolder.GetColumnIndex(RavenHolder.Tertiary), SingletonHolder109.ColumnKey);
      ((ObjectListView) this.fileListView).IsSimpleDragSource = false;
      ((ObjectListView) this.fileListView).IsSimpleDropSink = false;
      // Rebuilt from scratch: only columns passing IsColumnEditable are passed to AddColumnName.
      this.ItemNames = new List<string>();
      List<OLVColumn> list1 = ((ObjectListView) this.fileListView).Columns.Cast<OLVColumn>().ToList<OLVColumn>();
      Func<OLVColumn, bool> func1 = new Func<OLVColumn, bool>(MainForm.DelegateCache.Instance.IsColumnEditable);
      list1.Where<OLVColumn>(func1).ToList<OLVColumn>().ForEach(new Action<OLVColumn>(this.AddColumnName));
      ((Control) this.newJobButton).Enabled = false;
      // Each row is redrawn so the disabled editing and the changed column show at once.
      for (int index = 0; index < ((ObjectListView) this.fileListView).Items.Count; ++index)
        ((ObjectListView) this.fileListView).RefreshItem((OLVListItem) ((ObjectListView) this.fileListView).Items[index]);
      // Only a live print run swaps the temp-folder button for the cancel, pause and copy-count
      // controls, with resume hidden.
      if (this.printStatus == Entities.Enums.PrintingFormStatusEnum.Printing)
      {
        ((Control) this.emptyTempFolderButton).Visible = false;
        ((Control) this.cancelButton).Visible = true;
        ((Control) this.resumeButton).Visible = false;
        ((Control) this.copyCaptionLabel).Visible = true;
        ((Control) this.pauseButton).Visible = true;
      }
    }
  }
}
