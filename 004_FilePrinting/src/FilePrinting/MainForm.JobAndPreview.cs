/*
 * Resets and maintains the print-job screen: it clears the file and summary lists, empties the
 * temporary folder, prunes list groups, warns about removable drives, opens the PDF preview and
 * updates the page status. EmptyTempFolder reuses ConfirmAndLoad(false) for the reset and then
 * calls PrepareExtractionFolder again in its finally block. fileListView, summaryListView and
 * pageHost are shared by most methods. BuildSummary runs after each change to the file list, so
 * the summary follows the list's contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using BrightIdeasSoftware;
using DocumentConversion;
using DocumentPreview;
using Entities;
using Entities.Configuration;
using PdfPreview;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// With confirm true, an OK/Cancel prompt is shown and Cancel returns with nothing changed.
        /// Otherwise every list, pager, checkbox and label listed below is reset, whatever state it
        /// was in.
        /// </summary>
        private void ConfirmAndLoad(bool confirm = true)
        {
            bool proceed;
            if (confirm)
            {
                proceed = MessageBox.Show((string)GetResourceByIndex(7212), Localization.StringTable.GetString(7330), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
            }
            else
            {
                proceed = true;
            }

            if (!proceed)
            {
                return;
            }

            // Each list's current items go through its action before the list's objects are set to
            // null, so the action still sees the items being dropped.
            SingletonHolder013.Run(GetItems(fileListView), SingletonHolder013.ItemsAction);
            SetObjectsSource(fileListView, null);
            SingletonHolder013.Run(GetItems(summaryListView), SingletonHolder013.ItemsAction);
            ((ObjectListView)summaryListView).Objects = null;
            ClearPagination(pageHost);
            // The quantity goes back to one and the copy-count label to its resource text, so a
            // new job starts from a single copy.
            LabelHelper.SetValue(quantityBox, decimal.One, LabelHelper.ValueSetter);
            LarchHolder.SetText(copyCount, (string)GetResourceByIndex(182), LarchHolder.TextSetter);
            // Stack and collate are disabled and hidden, and their icons are reset to the
            // descending images for the next job.
            SingletonHolder001.SetEnabled(stackCheckBox, false, SingletonHolder001.Instance18);
            ControlPropertyHelper.SetVisible(stackCheckBox, false, ControlPropertyHelper.ItemVisibility);
            SingletonHolder001.SetEnabled(collateCheckBox, false, SingletonHolder001.Instance18);
            ControlPropertyHelper.SetVisible(collateCheckBox, false, ControlPropertyHelper.ItemVisibility);
            ImageBinder.SetImage(stackCheckBox, (Image)GetStackDescendingIcon(), ImageBinder.ImageSetter);
            ImageBinder.SetImage(collateCheckBox, (Image)GetSortDescendingIcon(), ImageBinder.ImageSetter);
            SingletonHolder001.SetEnabled(waitBetweenCopiesCheckBox, false, SingletonHolder001.Instance18);
            // BuildSummary runs only after both lists are emptied, so it works from an empty file
            // list.
            BuildSummary();
            LarchHolder.SetText(statusLabel, "", LarchHolder.TextSetter);
            PrepareExtractionFolder();
            SetShowGroups(fileListView, false);
            ControlPropertyHelper.SetVisible(lockPricesCheckBox, false, ControlPropertyHelper.ButtonVisibility);
        }

        /// <summary>
        /// Prompts only when the result of reading the configured value has more than one element.
        /// With zero or one element the method goes straight to the reset and deletion without
        /// asking.
        /// </summary>
        private void EmptyTempFolder()
        {
            string value = ValueConverter.GetText(ValueSource.GetValue(ValueSource.Getter), ValueConverter.SourceText);
            bool flag = EntryReader.Read(value, EntryReader.Reader).Length > 1;
            if (flag)
            {
                bool flag2 = MessageBox.Show((string)GetResourceByIndex(7360), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel;
                if (flag2)
                {
                    return;
                }
            }

            // Passing false skips ConfirmAndLoad's own prompt, so the user is asked at most once.
            ConfirmAndLoad(false);
            try
            {
                // The folder path is read from the general configuration and handed to PathAction
                // only when the check on that path passes.
                if (EbonyHolder.Check(ValueConverter.GetText(Entities.Configuration.Helper.GeneralConfiguration, ValueConverter.FolderPath), EbonyHolder.Slot2))
                {
                    PathAction.Run(ValueConverter.GetText(Entities.Configuration.Helper.GeneralConfiguration, ValueConverter.FolderPath), true, PathAction.Action);
                }
            }
            catch (Exception ex)
            {
                // A failure is shown in an error message box and not rethrown, so the method
                // always returns normally.
                MessageBox.Show(ValueConverter.GetText(ex, ValueConverter.ErrorText), Localization.StringTable.GetString(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs whether deletion succeeded, failed or was skipped, so the extraction folder
                // is prepared again after any outcome.
                PrepareExtractionFolder();
            }
        }

        /// <summary>
        /// For colorColumn, returns the negation of a flag read from the first configured printer
        /// that matches the file. For modifiedColumn it returns true, and for any other column
        /// false.
        /// </summary>
        private bool ShouldShowColumn(FileEn file, OLVColumn column)
        {
            FileFilterState state = new FileFilterState();
            state.File = file;
            bool isErrorColumn = (object)column == colorColumn;
            if (isErrorColumn)
            {
                bool flag = ControlActions.GetFlag(Entities.Configuration.Helper.Printers.printers.Find(new Predicate<Printer>(state.MatchesFilePrinter)), ControlActions.PrinterFlag);
                return !flag;
            }

            return (object)column == modifiedColumn;
        }

        /// <summary>
        /// Gathers groups whose tag key is not null, fails the Slot3 check and has no item matching
        /// IsListItemUnlisted. AddGroup is called on them only after the loop over GetGroups has
        /// finished.
        /// </summary>
        private void BuildGroups3()
        {
            List<ListViewGroup> list = new List<ListViewGroup>();
            foreach (ListViewGroup listViewGroup in (IEnumerable)GetGroups(fileListView))
            {
                bool hasKey;
                if (GetGroupKey((OLVGroup)listViewGroup.Tag) == null)
                {
                    hasKey = false;
                }
                else
                {
                    hasKey = !EbonyHolder.Check(ValueConverter.GetText(((OLVGroup)listViewGroup.Tag).Key, ValueConverter.KeyText), EbonyHolder.Slot3);
                }

                if (hasKey)
                {
                    bool isEmpty = listViewGroup.Items.OfType<ListViewItem>().Where(DelegateCache.Instance.IsListItemUnlisted).Count() == 0;
                    if (isEmpty)
                    {
                        list.Add(listViewGroup);
                    }
                }
            }

            list.ForEach(AddGroup);

            List<FileEn> files = ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList();
            // When no file matches IsFileUnlisted, grouping is switched off and the up and down
            // buttons are enabled. Otherwise both are left as they were.
            bool flag = files.Find(DelegateCache.Instance.IsFileUnlisted) == null;
            if (flag)
            {
                ((ObjectListView)fileListView).ShowGroups = false;
                SingletonHolder001.SetEnabled(upButton, true, SingletonHolder001.Instance18);
                SingletonHolder001.SetEnabled(downButton, true, SingletonHolder001.Instance18);
            }
        }

        /// <summary>
        /// Does nothing unless the configuration flag is set. The file display names, with
        /// duplicates removed, are compared to the labels of drives that pass IsRemovableDrive.
        /// </summary>
        private void RefreshDriveStatus()
        {
            bool flag = !ControlActions.GetFlag(Entities.Configuration.Helper.GeneralConfiguration, ControlActions.ConfigFlag);
            if (flag)
            {
                return;
            }

            List<FileEn> files = ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList();
            List<string> source = files.Select(DelegateCache.Instance.GetFileDisplayName).Distinct().ToList();
            List<string> list = DriveInfo.GetDrives().Where(DelegateCache.Instance.IsRemovableDrive).Select(DelegateCache.Instance.GetDriveLabel).ToList();
            // Any shared string raises the warning. For example, files named A, A and B give {A,
            // B}, and a removable drive labelled B makes the count 1, so a sound plays and a
            // message is shown.
            bool flag2 = list.Intersect(source, (IEqualityComparer<string>)QuillHolder.GetComparer(QuillHolder.Instance)).Count() > 0;
            if (flag2)
            {
                DocumentConverter.PlaySound(new SoundPlayer((Stream)GetRedAlertIcon()));
                ShowMessage((string)GetResourceByIndex(7748), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds a centered text overlay whose colors come from configuration and whose 36-point
        /// font face and text both come from resources.
        /// </summary>
        private IOverlay CreateEmptyOverlay()
        {
            TextOverlay textOverlay = new TextOverlay();
            SetAdornmentAlignment(textOverlay, ContentAlignment.MiddleCenter);
            SetTextColor(textOverlay, ConfigurationHelper.GetColor(ConfigurationHelper.TextColor));
            SetBackColor(textOverlay, ConfigurationHelper.GetColor(ConfigurationHelper.BackColor));
            SetTextFont(textOverlay, new Font((string)GetResourceByIndex(7812), 36f));
            SetText(textOverlay, GetResourceByIndex(7832));
            IOverlay result = textOverlay;
            return result;
        }

        /// <summary>
        /// Nothing happens without a selection. The preview gets the selected file, the current
        /// page and a list of all files taken when it opens.
        /// </summary>
        private void OnPrintRequested(object sender, EventArgs e)
        {
            bool flag2 = GetSelectedObject(fileListView) != null;
            if (!flag2)
            {
                return;
            }

            FileEn fileEn = (FileEn)GetSelectedObject(fileListView);
            using (PdfPreviewForm previewForm = new PdfPreviewForm(fileEn, GetCurrentPage(pageHost), ((ObjectListView)fileListView).Objects.Cast<FileEn>().ToList()))
            {
                HollowHolder.Show(previewForm, HollowHolder.Primary);
                // Once HollowHolder.Show returns, any files the preview reports as selected are
                // removed from the list and the summary is rebuilt. The using block disposes the
                // form either way.
                bool flag = GetFileCount(previewForm.SelectedFiles) > 0;
                if (flag)
                {
                    RemoveObjectsFromList(fileListView, previewForm.SelectedFiles);
                    BuildSummary();
                }
            }
        }

        private void OnPageChanged(object sender, EventArgs e)
        {
            // Concatenates the current page, a resource separator and the total page count. With
            // page 3 of 10, the result is "3", then the separator, then "10".
            LarchHolder.SetText(statusLabel, string.Concat(((IPdfPreviewView)pageHost).CurrentPage, GetResourceByIndex(1484), GetTotalPages(pageHost)), LarchHolder.TextSetter);
        }

        /// <summary>
        /// Only delegates to ShowPreviousPage.
        /// </summary>
        private void OnPreviousPageClicked(object sender, EventArgs e)
        {
            ShowPreviousPage();
        }
    }
}
