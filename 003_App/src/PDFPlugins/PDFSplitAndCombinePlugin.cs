/*
 * Splits every input PDF into one-page PDF files in the temporary directory, then returns them in
 * page-by-page interleaved order. Execute sends each file through SplitAndSave and builds one
 * entity per page file. It then hands the per-file lists to InterleaveFiles. Any exception in this
 * chain is caught by Execute, which stores its message in Error and returns null instead of a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PluginBase;
using iTextSharp.text.pdf;
using System.ComponentModel;
using System.IO;
using iTextSharp.text;
using FileOperations;

namespace PDFPlugins
{
    /// <summary>PDFSplitAndCombinePlugin.</summary>
    [LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
    public class PDFSplitAndCombinePlugin : ICommandReplace
    {
        /// <summary>Get the Name.</summary>
        /// <returns>The Name.</returns>
        public string MenuName
        {
            get
            {
                return "MENU_SPLIT_AND_COMBINE";
            }
        }
		
        /// <summary>Gets or sets the error.</summary>
        /// <value>The error.</value>
        public string Error { get; set; }

        /// <summary>Executes the specified files.</summary>
        /// <param name="files">The files.</param>
        /// <param name="currentTempDir">The current temporary dir.</param>
        /// <returns></returns>
        public List<Entities.FileEn> Execute(List<Entities.FileEn> files, string currentTempDir)
        {
            try
            {
                List<Entities.FileEn> files_ret = new List<Entities.FileEn>();

                List<List<Entities.FileEn>> splittedFiles = new List<List<Entities.FileEn>>();
                foreach (Entities.FileEn file in files)
                {
                    // Page files are written to disk before any entity is built, so a failure on a
                    // later input returns null while earlier page files stay in currentTempDir.
                    List<string> splittedFilesPath = SplitAndSave(file.InternalPrintFilePath, currentTempDir);
                    List<Entities.FileEn> splittedFilesEn = new List<Entities.FileEn>();
                    for (int i = 0; i < splittedFilesPath.Count; i++)
                    {
                        // Each page entity starts from a clone of the source entity and then gets
                        // its own page file and a fresh checksum from new GUID text.
                        Entities.FileEn tempFileEn = (Entities.FileEn)FileUtilities.CloneThroughBinary(file);
                        tempFileEn.ReplaceFile(splittedFilesPath[i]);
                        tempFileEn.CheckSum = FileUtilities.NewGuidText();

                        // Whatever the file's colour mode, its pages print in black and white.
                        tempFileEn.Color = false;
                        // The ID is set to the source file's ID, so all pages of one file share
                        // that file's ID.
                        tempFileEn.ID = file.ID;
                        splittedFilesEn.Add(tempFileEn);
                    }
                    splittedFiles.Add(splittedFilesEn);
                }
                // The per-file lists are kept in input order, which fixes the order in which pages
                // are interleaved.
                files_ret = InterleaveFiles(splittedFiles);
                return files_ret;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return null;
            }
        }

        /// <summary>Splits the and save.</summary>
        /// <param name="inputPath">The input path.</param>
        /// <param name="currentTempDir">The current temporary dir.</param>
        /// <returns></returns>
         public List<string> SplitAndSave(string inputPath, string currentTempDir)
         {
             string newFullPath = Path.GetFileNameWithoutExtension(inputPath);
             string fileExtension = Path.GetExtension(inputPath);

             List<string> FilesName = new List<string>();

             using (PdfReader reader = new PdfReader(inputPath))
             {
                 // iTextSharp numbers pages from 1, so the loop runs to NumberOfPages inclusive.
                 // For input "report.pdf", page 3 is given the base name "reportSplit3", and
                 // ".pdf" and the temporary directory are passed on to FormatFileName.
                 for (int page = 1; page <= reader.NumberOfPages; page++)
                 {
                     string newFile = FileUtilities.FormatFileName(String.Concat(newFullPath, "Split", page.ToString()), fileExtension, currentTempDir);
                     // A new Document and PdfCopy are made for each page so that each output file
                     // holds exactly one page. Closing the document finishes the PDF before the
                     // stream is disposed.
                     Document document = new Document();
                     using (FileStream outputStream = new FileStream(newFile, FileMode.Create))
                     {
                         PdfCopy copy = new PdfCopy(document, outputStream);
                         document.Open();
                         PdfImportedPage importedPage = copy.GetImportedPage(reader, page);
                         copy.AddPage(importedPage);
                         document.Close();
                     }
                     FilesName.Add(newFile);
                 }
             }

             return FilesName;
         }

         /// <summary>Combines the files.</summary>
         /// <param name="inputList">The input list.</param>
         /// <returns></returns>
         internal static List<Entities.FileEn> InterleaveFiles(List<List<Entities.FileEn>> inputList)
         {
             List<Entities.FileEn> ret = new List<Entities.FileEn>();
             // DefaultIfEmpty(0) makes Max return 0 for an empty outer list instead of throwing,
             // so the result is then an empty list.
             int maxListCount = inputList.Select(x => x.Count()).DefaultIfEmpty(0).Max();
             for (int i = 0; i < maxListCount; i++)
             {
                 // With file A having 3 pages and B having 1, the order is A1, B1, A2, A3. A list
                 // is skipped once its pages run out.
                 foreach (List<Entities.FileEn> inList in inputList)
                     if (i < inList.Count()) ret.Add(inList[i]);
             }
             return ret;
         }
     }
 }
