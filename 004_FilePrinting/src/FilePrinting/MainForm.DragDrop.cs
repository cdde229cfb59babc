/*
 * Turns drops on the file list into lists of file paths for ProcessFileList, and handles dragging
 * rows within the list. HandleFileDrop2 takes one of two routes. Virtual files arrive as names
 * plus in-memory streams and are first written to disk. Ordinary file-system drops are used in
 * place, and folders are expanded. Archives on either route are unpacked into extractFolder.
 * OnItemDrag starts a row drag, OnDragEnterFiles accepts only such row drags, and UpdateDropTarget
 * recolours rows while one hovers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MiriVio.Wrappers;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        #region Events

        /// <summary>
        /// Drop drag process
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Event args</param>
        private void HandleFileDrop2(object sender, OlvDropEventArgs args)
        {
            // FileGroupDescriptor marks virtual files that have no path on disk; their bytes come
            // separately in the FileContents format.
            if (args.DragEventArgs.Data.GetDataPresent("FileGroupDescriptor")) {
                args.Effect = DragDropEffects.All;

                OutlookDataObject outlookData = new OutlookDataObject(args.DragEventArgs.Data);

                // Names and streams are read by the same index, so the two arrays are expected to
                // line up one-to-one.
                string[] outlookFiles = (string[]) outlookData.GetData("FileGroupDescriptor");
                System.IO.MemoryStream[] outlookMemoryStreamFiles = (System.IO.MemoryStream[]) outlookData.GetData("FileContents");
                List<string> outlookListFiles = new List<string>();
                int outlookIndex;

                for (outlookIndex = 0; outlookIndex < outlookFiles.Length; outlookIndex++) {
                    string outlookExtension = Path.GetExtension(outlookFiles[outlookIndex]).ToLower();
                    string outlookFileName = Path.GetFileName(outlookFiles[outlookIndex]);

                    if (Entities.Configuration.Helper.FilesConfiguration.IgnoredExtensions.Contains(outlookExtension)) {
                        continue;
                    }

                    if (Compression.PackageManager.SupportedExtensions.Contains(outlookExtension)) {
                        // The archive is written to the temp folder under its own name before
                        // extraction; File.Create overwrites any existing file with that name.
                        string outlookPackagePath = Path.Combine(Path.GetTempPath(), outlookFileName);
                        System.IO.MemoryStream outlookMemoryStreamFile = outlookMemoryStreamFiles[outlookIndex];

                        using (System.IO.FileStream outlookMemoryStreamToFile = System.IO.File.Create(outlookPackagePath)) {
                            outlookMemoryStreamFile.CopyTo(outlookMemoryStreamToFile);
                        }

                        try {
                            List<string> outlookListPackage = Compression.PackageManager.Extract(outlookPackagePath, (string) extractFolder);

                            // Extracted entries that match DelegateCache.Instance.IsFileSelected
                            // are removed before the rest join the result.
                            outlookListPackage.RemoveAll(DelegateCache.Instance.IsFileSelected);
                            outlookListFiles.AddRange(outlookListPackage);
                        } catch (Exception ex) {
                            // A failed extraction shows the error and abandons the whole drop;
                            // files already written stay on disk but none reach ProcessFileList.
                            MessageBox.Show(ex.Message, Static.Resources.Messages.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    } else {
                        // Non-archive content is written straight into extractFolder, and that
                        // resolved path is what gets listed.
                        string outlookFilePath = Path.GetFullPath(Path.Combine((string) extractFolder, outlookFileName));

                        outlookListFiles.Add(outlookFilePath);

                        System.IO.MemoryStream outlookMemoryStreamFile = outlookMemoryStreamFiles[outlookIndex];

                        using (System.IO.FileStream outlookMemoryStreamToFile = System.IO.File.Create(outlookFilePath)) {
                            outlookMemoryStreamFile.CopyTo(outlookMemoryStreamToFile);
                        }
                    }
                }

                // The early return keeps this drop from also being treated as a FileDrop below.
                ProcessFileList(outlookListFiles, true);
                return;
            }

            // If neither format is present, the method returns without setting an effect.
            if (!args.DragEventArgs.Data.GetDataPresent(DataFormats.FileDrop)) {
                return;
            }

            args.Effect = DragDropEffects.All;

            // The earlier ordinal OrderBy is overridden by the Sort that follows, so the final
            // order comes from NaturalFilesComparer.
            List<string> droppedFiles = ((string[]) args.DragEventArgs.Data.GetData(DataFormats.FileDrop)).ToList().OrderBy(x => x).ToList();
            droppedFiles.Sort(new Common.NaturalFilesComparer());

            List<string> listFiles = new List<string>();

            foreach (string droppedItem in droppedFiles) {
                // The ignored-extension check also runs on folders, so a folder whose name ends in
                // a listed extension is skipped.
                if (Entities.Configuration.Helper.FilesConfiguration.IgnoredExtensions.Contains(Path.GetExtension(droppedItem).ToLower())) {
                    continue;
                }

                if (Directory.Exists(droppedItem)) {
                    // Folder contents from CollectFiles skip the per-item extension and archive
                    // checks here; only the final filter applies to them.
                    listFiles.AddRange(CollectFiles(droppedItem));
                    continue;
                }

                bool isPackage = Compression.PackageManager.SupportedExtensions.Contains(Path.GetExtension(droppedItem).ToLower());

                if (isPackage) {
                    try {
                        listFiles.AddRange(Compression.PackageManager.Extract(droppedItem, (string) extractFolder));
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message, Static.Resources.Messages.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                } else {
                    listFiles.Add(droppedItem);
                }
            }

            // Unlike the virtual-file route, this filter runs over the whole list, including
            // folder and archive contents.
            listFiles.RemoveAll(DelegateCache.Instance.IsFileAllowed);
            ProcessFileList(listFiles, true);
        }

        /// <summary>
        /// Drag item
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Event args</param>
        private void OnItemDrag(object sender, ItemDragEventArgs args)
        {
            // The row's model object is the drag payload, and only a move is offered.
            DoDragDrop(((OLVListItem) args.Item).RowObject, DragDropEffects.Move);
        }

        /// <summary>
        /// Drag enter
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Event args</param>
        private void OnDragEnterFiles(object sender, DragEventArgs args)
        {
            // Only data stored under the FileEn type's full name is accepted, so just rows dragged
            // from this list can move.
            args.Effect = args.Data.GetDataPresent(typeof(Entities.FileEn).ToString())
                ? DragDropEffects.Move
                : DragDropEffects.None;
        }

        /// <summary>
        /// Update drop target highlight
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Event args</param>
        private void UpdateDropTarget(object sender, DragEventArgs args)
        {
            ((SimpleDropSink) fileListView.DropSink).CanDropBetween = true;
            ((SimpleDropSink) fileListView.DropSink).CanDropOnItem = false;

            bool isValid = args.Data.GetDataPresent(typeof(Entities.FileEn).ToString());

            if (!isValid) {
                return;
            }

            // Rows whose titles match the selected items are the ones recoloured.
            DropTargetState dropTarget = new DropTargetState();
            dropTarget.AllowedNames = fileListView.SelectedObjects.Cast<Entities.FileEn>().ToList().Select(DelegateCache.Instance.GetFileTitle).ToList();

            Color backColor = Color.FromKnownColor(KnownColor.Window);

            // A DropTargetIndex of -1 means no target row, so matched rows go back to the window
            // colour; otherwise they take the border colour.
            if (((SimpleDropSink) fileListView.DropSink).DropTargetIndex != -1) {
                backColor = Entities.Configuration.Helper.GeneralConfiguration.BorderColor;
            }

            foreach (ListViewItem item in fileListView.Items.OfType<ListViewItem>().Where(dropTarget.Matches)) {
                item.BackColor = backColor;

                // Each subitem has its own BackColor, so all of them are set to colour the full
                // row.
                for (int subItemIndex = 0; subItemIndex < item.SubItems.Count; subItemIndex++) {
                    item.SubItems[subItemIndex].BackColor = backColor;
                }
            }
        }

        #endregion

    }
}
