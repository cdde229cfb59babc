/*
 * Runs the file list's context-menu actions on the main form. Most handlers read the selected or
 * all FileEn objects from fileListView and act on them. The ones that change entries then redraw
 * the affected rows and call BuildSummary, so the summary matches the list. The notice handlers
 * only write a resource string to the log. SaveJob packs the form's current settings and the whole
 * list into a JobEn, serializes it and writes it out. CopySelectedFiles copies each selected file
 * on disk, adds a cloned entry for it and selects the last row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities;
using Entities.Enums;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Writes resource 4574 to the log through LogHelper; sender and event arguments are
        /// ignored, as in the other notice handlers.
        /// </summary>
        private void ShowStartupNotice(object sender, EventArgs e)
        {
            LogHelper.Invoke((string)GetResourceByIndex(4574), LogHelper.Instance);
        }

        private void ShowStatusNotice(object sender, EventArgs e)
        {
            LogHelper.Invoke((string)GetResourceByIndex(4574), LogHelper.Instance);
        }

        private void ShowReadyNotice(object sender, EventArgs e)
        {
            LogHelper.Invoke((string)GetResourceByIndex(4574), LogHelper.Instance);
        }

        /// <summary>
        /// The printingType argument is not used, and the text comes from Localization.StringTable
        /// rather than GetResourceByIndex.
        /// </summary>
        public void ShowPrintingTypeNotice(object sender, EventArgs e, PrintingTypeEnum printingType)
        {
            LogHelper.Invoke(Localization.StringTable.Get(4574), LogHelper.Instance);
        }

        private void ConfirmDeleteSelected(object sender, EventArgs e)
        {
            // With no selection the handler returns before any confirmation dialog appears.
            if (GetSelectedObjects(fileListView) == null)
            {
                return;
            }

            // Only a DialogResult.No result cancels; any other returned value goes on to removal.
            bool cancelled = SingletonHolder067.Invoke(
                                 (string)GetResourceByIndex(4826),
                                 (string)GetResourceByIndex(4946), MessageBoxButtons.YesNo, SingletonHolder067.Instance) ==
                             DialogResult.No;
            if (cancelled)
            {
                return;
            }

            // The selection is read again after the dialog, and removal comes before BuildSummary
            // so the summary no longer counts the removed rows.
            RemoveObjectsFromList(fileListView, GetSelectedObjects(fileListView));
            BuildSummary();
        }

        private void SaveJob(object sender, EventArgs e)
        {
            // The job is filled from the form's current state, one setter call per value, before
            // anything is serialized.
            var job = new JobEn();
            ControlPropertySetter.Invoke(
                job,
                JobNameAccessor.Invoke(DriftHolder.Invoke(quantityBox, DriftHolder.Instance),
                    JobNameAccessor.Instance), ControlPropertySetter.QuantityTarget);
            ControlPropertyHelper.SetVisible(
                job,
                ControlActions.Invoke(collateCheckBox, ControlActions.OwnerSource),
                ControlPropertyHelper.OwnerTarget);
            ControlPropertyHelper.SetVisible(
                job,
                ControlActions.Invoke(waitBetweenCopiesCheckBox, ControlActions.JobsSource),
                ControlPropertyHelper.JobsTarget);
            // Every object in the list is stored on the job, not only the selected ones, and each
            // must be a FileEn for the cast to succeed.
            TarnHolder.Invoke(
                job, ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList(),
                TarnHolder.Instance);
            LarchHolder.Invoke(
                job,
                BellflowerHolder.Invoke((string)extractFolder, (string)GetResourceByIndex(9416),
                    SingletonHolder115.Invoke((string)extractFolder, SingletonHolder115.Instance03), (string)GetResourceByIndex(9422),
                    BellflowerHolder.Instance), LarchHolder.Slot10);

            // Serialization follows all the setter calls, so the written text holds every value
            // set above.
            string serialized = Common.CommonMethods.Serialize(job);
            FileWriter.Invoke(
                ValueConverter.Invoke(job, ValueConverter.JobSource), serialized,
                FileWriter.Instance);
        }

        private void CopySelectedFiles(object sender, EventArgs e)
        {
            if (((ObjectListView)fileListView).SelectedObjects == null)
            {
                return;
            }

            // The selection is copied into a List first, so the loop walks a fixed snapshot while
            // the list's objects are replaced inside it.
            List<FileEn> selectedFiles = ((IEnumerable)GetSelectedObjects(fileListView)).Cast<FileEn>().ToList();
            foreach (FileEn file in selectedFiles)
            {
                string newPath =
                    (string)BuildNewFilePath(
                        ValueConverter.Invoke(file, ValueConverter.FileSource), configuration,
                        extractFolder);
                // The disk copy comes before the list update, so if it throws, no entry is added
                // for that file and later files are not reached.
                Common.CommonMethods.CopyFileExactly(
                    BeechHolder.Invoke(file, BeechHolder.Slot1), newPath);
                // The deep clone keeps the new entry separate from the original; it then gets
                // newPath and a fresh GUID so the two rows can be told apart.
                var copy = (FileEn)Common.CommonMethods.DeepClone(file);
                LarchHolder.Invoke(copy, newPath, LarchHolder.Slot11);
                LarchHolder.Invoke(copy, (string)CreateNewGuid(), LarchHolder.Slot12);

                // When the list already has objects, the copy is appended and the result, passed
                // through KeepFiles, replaces the contents; otherwise the list starts with just
                // the copy.
                if (GetObjects(fileListView) != null)
                {
                    List<FileEn> files = ((ObjectListView)fileListView).Objects.Cast<FileEn>().ToList();
                    files.Add(copy);
                    ((ObjectListView)fileListView).SetObjects((IEnumerable)KeepFiles(files));
                }
                else
                {
                    SetListObjects(fileListView, new List<FileEn>
                    {
                        copy
                    });
                }
            }

            BuildSummary();
            GingerHolder.Invoke(
                fileListView, 1, ColumnHeaderAutoResizeStyle.ColumnContent, GingerHolder.Instance);
            // The index is the file count minus one, so with three files row 2 is selected and
            // brought into view.
            int lastIndex = GetFileCount(((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList()) - 1;
            SetSelectedIndex(fileListView, lastIndex);
            ControlPropertySetter.Invoke(fileListView, lastIndex, ControlPropertySetter.IndexTarget);
            ControlActions.Invoke(fileListView, ControlActions.ListAction);
        }

        private void ShowSelectedFileInFolder(object sender, EventArgs e)
        {
            // The folder opens when nothing is selected, or when the value IsBelowLimit returns
            // for the selection is 0 or greater than 1; only a value of 1 goes to the per-file
            // branch.
            bool openFolder;
            if (GetSelectedObjects(fileListView) == null)
            {
                openFolder = true;
            }
            else if (SingletonHolder035.IsBelowLimit(
                         GetSelectedObjects(fileListView), SingletonHolder035.Instance14) > 1)
            {
                openFolder = true;
            }
            else
            {
                openFolder = SingletonHolder035.IsBelowLimit(
                                 GetSelectedObjects(fileListView), SingletonHolder035.Instance14) == 0;
            }

            if (openFolder)
            {
                AlderHolder.Invoke((string)extractFolder, AlderHolder.Instance);
                return;
            }

            // The value is read again here. When it is 1, the lone selected file's value is joined
            // with resource 9462 and passed on with resource 9434.
            bool single = SingletonHolder035.IsBelowLimit(
                              GetSelectedObjects(fileListView), SingletonHolder035.Instance14) == 1;
            if (single)
            {
                AmberHolder.Invoke(
                    (string)GetResourceByIndex(9434),
                    StringJoiner.Invoke(
                        (string)GetResourceByIndex(9462),
                        BeechHolder.Invoke((FileEn)GetSelectedObject(fileListView), BeechHolder.Slot2),
                        StringJoiner.Instance), AmberHolder.Instance);
            }
        }

        /// <summary>
        /// With a selection, each selected file is passed to LogFileName; with none, nothing
        /// happens.
        /// </summary>
        private void LogSelectedFileNames(object sender, EventArgs e)
        {
            if (GetSelectedObjects(fileListView) == null)
            {
                return;
            }

            ((IEnumerable)((ObjectListView)fileListView).SelectedObjects).Cast<FileEn>().ToList()
                .ForEach(DelegateCache.Instance.LogFileName);
        }

        /// <summary>
        /// Each selected file is passed to LogFilePath. The list's contents and the summary are
        /// left as they are.
        /// </summary>
        private void RefreshFileList(object sender, EventArgs e)
        {
            if (GetSelectedObjects(fileListView) == null)
            {
                return;
            }

            ((IEnumerable)GetSelectedObjects(fileListView)).Cast<FileEn>().ToList()
                .ForEach(DelegateCache.Instance.LogFilePath);
        }

        /// <summary>
        /// The flag argument is not used.
        /// </summary>
        private void ShowPrintNotice(object sender, EventArgs e, bool flag)
        {
            LogHelper.Invoke(Localization.StringTable.Get(4574), LogHelper.Instance);
        }

        private void ShowWarningNotice(object sender, EventArgs e)
        {
            LogHelper.Invoke((string)GetResourceByIndex(4574), LogHelper.Instance);
        }

        /// <summary>
        /// The flag is turned off on each selected file, and only those rows are redrawn before the
        /// summary is rebuilt.
        /// </summary>
        private void ClearSelectedFiles(object sender, EventArgs e)
        {
            ((IEnumerable)((ObjectListView)fileListView).SelectedObjects).Cast<FileEn>().ToList()
                .ForEach(DelegateCache.Instance.SetFileFlagOff);
            RefreshObjectList(fileListView, GetSelectedObjects(fileListView));
            BuildSummary();
        }

        private void ListPrinterNames(object sender, EventArgs e)
        {
            // One printer name is collected per selected file, looked up in the configured
            // printers list.
            var printerNames = new List<string>();
            List<FileEn> selectedFiles = ((IEnumerable)GetSelectedObjects(fileListView)).Cast<FileEn>().ToList();
            foreach (FileEn file in selectedFiles)
            {
                // A new filter is made for each file so that FileEntry points at that file when
                // Find returns the first matching printer.
                var filter = new FileNameFilter();
                filter.FileEntry = file;
                printerNames.Add(Entities.Configuration.Helper.Printers.printers.Find(filter.MatchesFileEntry)
                    .RealName);
            }

            // Duplicates are removed so each printer is checked once; for example, five files
            // spread over two printers give two checks.
            printerNames = printerNames.Distinct().ToList();
            foreach (string printerName in printerNames)
            {
                // The first printer that fails CanPrintDuplex is logged with its name and the
                // handler returns before any flag changes, so either every selected file gets the
                // flag or none does.
                bool cannotPrintDuplex = !CanPrintDuplex(printerName);
                if (cannotPrintDuplex)
                {
                    LogHelper.Invoke(
                        XylemHolder.Invoke(
                            (string)GetResourceByIndex(7884), printerName,
                            Localization.StringTable.Get(7916),
                            XylemHolder.Instance), LogHelper.Instance);
                    return;
                }
            }

            ((IEnumerable)GetSelectedObjects(fileListView)).Cast<FileEn>().ToList()
                .ForEach(DelegateCache.Instance.SetFileFlagOn);
            // The rows are redrawn only after every file's flag is set, and the summary is rebuilt
            // last.
            RefreshObjectList(fileListView, GetSelectedObjects(fileListView));
            BuildSummary();
        }

        /// <summary>
        /// ClearFileMark runs on every selected file, then those rows are redrawn and the summary
        /// is rebuilt.
        /// </summary>
        private void ReloadFiles(object sender, EventArgs e)
        {
            ((IEnumerable)GetSelectedObjects(fileListView)).Cast<FileEn>().ToList()
                .ForEach(DelegateCache.Instance.ClearFileMark);
            RefreshObjectList(fileListView, GetSelectedObjects(fileListView));
            BuildSummary();
        }
    }
}
