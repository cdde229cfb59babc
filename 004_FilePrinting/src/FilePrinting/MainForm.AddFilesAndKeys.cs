/*
 * Adds input files through a file dialog and handles keyboard shortcuts on the file list. The add
 * handler sorts the chosen paths, checks the contents of each package before anything is
 * extracted, then passes plain files and extracted files together to ProcessFileList. The key
 * handler maps Alt combinations to count changes, preview, the warning notice and removal, plain
 * Left/Right to paging, and Ctrl+P to printing. Every branch that changes the list refreshes it
 * and calls BuildSummary so the summary matches the list.
 */
using BrightIdeasSoftware;
using Common;
using Compression;
using DocumentPreview;
using Entities;
using PdfPreview;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Works in two passes over the sorted paths. The first only reads package listings, and
        /// the second extracts. A package holding an entry whose extension is neither ignored nor
        /// itself a package extension stops the whole add before any extraction.
        /// </summary>
        private void btnAddOutput_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> tempFiles;
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Title = "Select input file(s) or package(s)";
                    ofd.InitialDirectory = (string)initialFolder;
                    ofd.RestoreDirectory = true;
                    ofd.Multiselect = true;
                    ofd.CheckFileExists = true;
                    if (ofd.ShowDialog() != DialogResult.OK)
                        return;

                    // The paths are copied out before the dialog is disposed at the end of the
                    // using block.
                    tempFiles = new List<string>(ofd.FileNames);
                }

                // sort the multiselect output so the order is sequential
                tempFiles.Sort(new NaturalFilesComparer());

                foreach (var file in tempFiles)
                {
                    var package = PackageManager.SupportedExtensions.Contains(Path.GetExtension(file).ToLower());

                    // Plain files need no check here and are added in the second pass.
                    if (!package)
                        continue;

                    List<string> packageFiles;
                    try
                    {
                        packageFiles = PackageManager.GetListOfFiles(file);
                    }
                    catch (Exception ex)
                    {
                        // If any package listing cannot be read, the whole add is abandoned and no
                        // file is added.
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    foreach (var packageFile in packageFiles)
                    {
                        var extension = Path.GetExtension(packageFile).ToLower();
                        // An entry passes if its extension is in ignoredNames or is itself a
                        // supported package extension.
                        if (!ignoredNames.Contains(extension) && !PackageManager.SupportedExtensions.Contains(extension))
                        {
                            // The message gets the offending extension and the package's file
                            // name.
                            MessageBox.Show(string.Format((string)GetResourceByIndex(4676), extension, Path.GetFileName(file)), (string)GetResourceByIndex(4788));
                            return;
                        }
                    }
                }

                var selectedFiles = new List<string>();

                foreach (var file in tempFiles)
                {
                    var package = PackageManager.SupportedExtensions.Contains(Path.GetExtension(file).ToLower());

                    if (!package)
                    {
                        selectedFiles.Add(file);
                    }
                    else
                    {
                        try
                        {
                            // The extracted paths take the package's place in the list, so they
                            // keep its position in the sorted order.
                            selectedFiles.AddRange(PackageManager.Extract(file, (string)extractFolder));
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // An extraction failure returns before ProcessFileList, so files
                            // gathered so far are not added either.
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
                ProcessFileList(selectedFiles, true);
            }
            catch (Exception ex)
            {
                // Also catches failures from the dialog and from ProcessFileList.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void olvFilesToConvert_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers is compared for equality, so Ctrl+Alt together sets neither flag.
            bool ctrlPressed = e.Modifiers == Keys.Control;
            bool altPressed = e.Modifiers == Keys.Alt;
            // With no objects or items in the list, every shortcut, including Ctrl+P, is ignored.
            bool hasItems = GetObjects(fileListView) != null && GetItems(fileListView) != null;

            if (!hasItems)
                return;

            if (e.KeyCode == Keys.Up && altPressed)
            {
                ((IEnumerable)GetSelectedObjects(fileListView)).Cast<FileEn>().ToList().ForEach(DelegateCache.Instance.IncrementCount);
                // Only the selected rows are refreshed so their new counts show, and BuildSummary
                // then recomputes the totals.
                RefreshObjectList(fileListView, GetSelectedObjects(fileListView));
                BuildSummary();
            }
            else if (e.KeyCode == Keys.Down && altPressed)
            {
                ((IEnumerable)GetSelectedObjects(fileListView)).Cast<FileEn>().ToList().ForEach(DelegateCache.Instance.DecrementCount);
                RefreshObjectList(fileListView, ((ObjectListView)fileListView).SelectedObjects);
                BuildSummary();
            }
            else if (e.KeyCode == Keys.V && altPressed)
            {
                if (GetSelectedObject(fileListView) != null)
                {
                    var selectedFile = (FileEn)GetSelectedObject(fileListView);
                    // The preview opens at pageHost's current page and gets the whole file list
                    // along with the selected file.
                    using (var previewForm = new PdfPreviewForm(selectedFile, ((IPdfPreviewView)pageHost).CurrentPage, ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList()))
                    {
                        previewForm.ShowDialog();
                        // Files chosen in the preview are removed from the main list.
                        if (previewForm.SelectedFiles.Count > 0)
                        {
                            RemoveObjectsFromList(fileListView, previewForm.SelectedFiles);
                            BuildSummary();
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.R && altPressed)
            {
                ShowWarningNotice(null, null);
            }
            else if (e.KeyCode == Keys.Delete && altPressed)
            {
                var result = MessageBox.Show("Do you really wish to reset all outputs?", "Reset?", MessageBoxButtons.YesNo);
                // Only a No answer cancels. Otherwise the selected objects are removed.
                if (result == DialogResult.No) return;

                RemoveObjectsFromList(fileListView, GetSelectedObjects(fileListView));
                BuildSummary();
            }
            else if (e.KeyCode == Keys.Right && ((ObjectListView)fileListView).Focused)
            {
                ShowNextPage();
            }
            else if (e.KeyCode == Keys.Left && ((ObjectListView)fileListView).Focused)
            {
                ShowPreviousPage();
            }

            // Ctrl+P is checked outside the else-if chain above.
            if (e.KeyCode == Keys.P && ctrlPressed)
            {
                StartPrint();
            }
        }
    }
}
