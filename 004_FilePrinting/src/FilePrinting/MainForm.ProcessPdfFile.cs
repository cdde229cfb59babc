/*
 * Turns one input file into a printable PDF entry and adds it to the print list. The file is
 * unlocked or converted into a copy under the extract folder, and the choice is made by its
 * lowercased extension. Then a printer is chosen and a FileEn entry is built from the source and
 * output paths. After the user confirms any warnings, the entry goes straight into fileListView,
 * or it is passed to the BackgroundWorker through ReportProgress. Any early return after a cancel
 * or a conversion error leaves the list unchanged.
 */
namespace FilePrinting
{
    using DocumentConversion;
    using Entities;
    using Entities.Configuration;
    using InputDialogs;
    using iTextSharp.text.pdf;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// With no worker, or one that does not report progress, this method updates fileListView
        /// itself. Otherwise it sends the finished entry as ReportProgress(1, entry) and leaves
        /// adding it to the progress handler.
        /// </summary>
        private void ProcessPdfFile(string filePath, BackgroundWorker worker = null)
        {
            // The context holds the path, and its MatchesFileName predicates are used later to
            // find entries with the same file name.
            FileContext context = new FileContext();
            context.Text = filePath;
            try
            {
                if (!Directory.Exists((string)extractFolder))
                {
                    Directory.CreateDirectory((string)extractFolder);
                }

                // Every conversion branch below writes its result to this path, and the FileEn
                // entry is later built from it.
                string newFilePath = (string)BuildNewFilePath(context.Text, configuration, extractFolder);

                try
                {
                    if (Path.GetExtension(context.Text).ToLower() == (string)configuration)
                    {
                        bool readFailed = false;
                        bool flattenForms = false;
                        bool isProtected = true;
                        try
                        {
                            isProtected = DocumentConverter.IsPDFPasswordProtected(context.Text);
                        }
                        catch
                        {
                            // If the protection check throws, the file goes to InvokePluginMethod
                            // with flattenForms still false, and readFailed skips the password and
                            // unlock steps.
                            readFailed = true;
                            InvokePluginMethod(context.Text, newFilePath, flattenForms);
                        }

                        if (!readFailed)
                        {
                            byte[] password = null;
                            if (isProtected)
                            {
                                using (InputDialog passwordDialog = new InputDialog(context.Text))
                                {
                                    bool passwordAccepted = false;
                                    // The loop repeats until a PdfReader opens with the typed
                                    // password. Cancelling the dialog returns at once. After a
                                    // wrong password, OK in the error box asks again and Cancel
                                    // returns.
                                    while (!passwordAccepted)
                                    {
                                        if (passwordDialog.ShowDialog() != DialogResult.OK)
                                        {
                                            return;
                                        }

                                        string passwordText = (string)GetSourceData(passwordDialog);
                                        // The password is encoded with the Windows-1252 code page,
                                        // and these same bytes go to the final reader and to
                                        // UnlockPDF.
                                        password = Encoding.GetEncoding(1252).GetBytes(passwordText);
                                        try
                                        {
                                            // This reader is opened only to test the password and
                                            // is disposed at once, so opening without an exception
                                            // counts as acceptance.
                                            using (PdfReader testReader = new PdfReader(context.Text, password))
                                            {
                                                passwordAccepted = true;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            if (MessageBox.Show(string.Concat((string)GetResourceByIndex(6130), ex.Message, (string)GetResourceByIndex(6176)), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                            }

                            using (PdfReader reader = new PdfReader(context.Text, password))
                            {
                                // A non-null AcroForm means the PDF has a form. Forms are always
                                // flattened when CheckPlainFiles is off; otherwise the user
                                // chooses with Yes or No.
                                if (reader.AcroForm != null)
                                {
                                    if (!Helper.GeneralConfiguration.CheckPlainFiles)
                                    {
                                        flattenForms = true;
                                    }
                                    else if (MessageBox.Show(string.Concat((string)GetResourceByIndex(6222), Path.GetFileName(context.Text), (string)GetResourceByIndex(6248)), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        flattenForms = true;
                                    }
                                }
                            }

                            // The unlocked copy, flattened if that was chosen, is written to
                            // newFilePath with the password that was accepted.
                            DocumentConverter.UnlockPDF(context.Text, newFilePath, flattenForms, password);
                        }
                    }
                    else if (configuredList1.Contains(Path.GetExtension(context.Text).ToLower()))
                    {
                        ConvertWordToPdf(context.Text, newFilePath);
                    }
                    else if (configuredList2.Contains(Path.GetExtension(context.Text).ToLower()))
                    {
                        ConvertPowerPointToPdf(context.Text, newFilePath);
                    }
                    else if (configuredList3.Contains(Path.GetExtension(context.Text).ToLower()))
                    {
                        DocumentConverter.PublisherToPDF(context.Text, newFilePath);
                    }
                    else if (configuredList4.Contains(Path.GetExtension(context.Text).ToLower()))
                    {
                        DocumentConverter.ImageToPdf(context.Text, newFilePath, Helper.GeneralConfiguration.FitImages);
                    }
                    else if (configuredList5.Contains(Path.GetExtension(context.Text).ToLower()))
                    {
                        ConvertToPdf(context.Text, newFilePath);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during conversion shows the path and message, then returns
                    // before an entry is created.
                    MessageBox.Show(string.Concat((string)GetResourceByIndex(6346), context.Text, (string)GetResourceByIndex(6412), ex.Message), (string)GetResourceByIndex(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The first printer that passes IsPrinterAvailable is used; if none passes, the
                // first configured printer is the fallback.
                Printer printer = Helper.Printers.printers.Find(DelegateCache.Instance.IsPrinterAvailable);
                if (printer == null)
                {
                    printer = Helper.Printers.printers[0];
                }

                FileEn entry = new FileEn(context.Text, newFilePath);
                entry.ID = (string)CreateNewGuid();
                entry.Printer = printer.VisibleName;

                // The orientation warning appears only when the document has mixed page sizes and
                // CheckDiffOrientations is enabled.
                if (entry.HasDifferentPageSizes && Helper.GeneralConfiguration.CheckDiffOrientations)
                {
                    if (MessageBox.Show(string.Concat((string)GetResourceByIndex(6420), entry.File), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Duplex is turned off when the chosen printer cannot print both sides.
                if (!CanPrintDuplex(printer.RealName))
                {
                    entry.Duplex = false;
                }

                if (GetObjects(fileListView) != null)
                {
                    List<FileEn> currentEntries = fileListView.Objects.Cast<FileEn>().ToList();
                    // A matching file name only triggers a warning. OK adds the file again as a
                    // second entry, and Cancel drops it.
                    if (currentEntries.Find(context.MatchesFileName) != null)
                    {
                        if (MessageBox.Show((string)GetResourceByIndex(6616), (string)GetResourceByIndex(6752), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }

                if (worker == null || !worker.WorkerReportsProgress)
                {
                    if (GetObjects(fileListView) != null)
                    {
                        List<FileEn> entries = ((IEnumerable)GetObjects(fileListView)).Cast<FileEn>().ToList();
                        entries.Add(entry);
                        // The new entry is appended to the current entries, and the list view is
                        // reset to whatever KeepFiles returns for that combined list.
                        SetListObjects(fileListView, KeepFiles(entries));
                    }
                    else
                    {
                        fileListView.SetObjects(new List<FileEn> { entry });
                    }

                    BuildSummary();
                    fileListView.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
                    // FindLastIndex is used so that, when names repeat, the entry just appended is
                    // selected and scrolled into view.
                    int index = fileListView.Objects.Cast<FileEn>().ToList().FindLastIndex(context.MatchesFileNameAlt);
                    SetSelectedIndex(fileListView, index);
                    fileListView.EnsureVisible(index);
                    fileListView.Focus();
                }
                else
                {
                    worker.ReportProgress(1, entry);
                }
            }
            catch (PdfiumViewer.PdfException ex)
            {
                // This catch must stay before the general one because it is more specific.
                // PdfiumViewer errors are shown together with the file path, and other errors show
                // only their message.
                MessageBox.Show(string.Concat(ex.Message, (string)GetResourceByIndex(6412), context.Text), (string)GetResourceByIndex(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, (string)GetResourceByIndex(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
