/*
 * Splits every page of each PDF in a file list into two half-size pages and swaps each list entry
 * over to the new file. Execute walks the list and hands each source path to WriteRotatedPages.
 * That method picks an orientation per page with ResolveOrientation, sizes the output page with
 * GetPageBox, and stamps the imported page twice at different offsets so each output page shows
 * one half. Any exception stops the loop and is reported through Error and a false return.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using static Entities.Configuration.Helper;
using FileOperations;
using PluginBase;

namespace PdfPageExporter
{
    [LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
    internal class PdfExportCommand : ICommandUpdate
    {
        public string MenuName
        {
            get { return "PDF Splitter"; }
        }

        /// <summary>
        /// Holds the message of the last exception caught by Execute; it is not cleared on success.
        /// </summary>
        string _error;
        public string Error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
            }
        }

        /// <summary>
        /// Each entry is switched to its new file as soon as that file is written. If a later file
        /// fails, the entries already processed keep their new paths while Execute still returns
        /// false.
        /// </summary>
        public bool Execute(ref System.Collections.Generic.List<Entities.FileEn> fileEns, string folder)
        {
            try
            {
                foreach (var f in fileEns)
                {
                    // The destination path is built from the source path, the PDF extension and
                    // the target folder.
                    string destFile = FileUtilities.FormatFileName(f.InternalPrintFilePath, Entities.Configuration.AvailableFilesConfig.PDFExtension, folder);
                    WriteRotatedPages(f.InternalPrintFilePath, destFile, PageRotation.Auto);
                    f.ReplaceFile(destFile);
                }
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Both paths are cast to string, so a non-string argument throws InvalidCastException. The
        /// output file is created or overwritten before any page is copied.
        /// </summary>
        internal static void WriteRotatedPages(object oFile, object dFile, PageRotation type = PageRotation.Auto)
        {
            iTextSharp.text.pdf.PdfReader reader;
            iTextSharp.text.Document document;
            int rotation;
            int pageCount;
            int pageNumber;
            PageRotation orientation;
            iTextSharp.text.Rectangle pageBox;

            reader = new iTextSharp.text.pdf.PdfReader((string)oFile);
            pageCount = reader.NumberOfPages;
            // The first page's box is computed before the Document is built, because the Document
            // needs a page size before it is opened.
            orientation = ResolveOrientation(type, reader.GetPageSizeWithRotation(1));
            pageBox = GetPageBox(reader.GetPageSizeWithRotation(1), orientation);
            document = new iTextSharp.text.Document(pageBox);

            FileStream fs = new FileStream((string)dFile, FileMode.Create, FileAccess.Write);
            try
            {
                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs);
                document.Open();
                iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
                for (pageNumber = 1; pageNumber <= pageCount; pageNumber++)
                {
                    // Page 1 already has its size from the constructor. For later pages,
                    // SetPageSize only affects the next page, so it must run before NewPage.
                    if (pageNumber > 1)
                    {
                        orientation = ResolveOrientation(type, reader.GetPageSizeWithRotation(pageNumber));
                        pageBox = GetPageBox(reader.GetPageSizeWithRotation(pageNumber), orientation);
                        document.SetPageSize(pageBox);
                        document.NewPage();
                    }

                    iTextSharp.text.pdf.PdfImportedPage page = writer.GetImportedPage(reader, pageNumber);
                    rotation = reader.GetPageRotation(pageNumber);
                    bool portrait = orientation == PageRotation.Portrait;
                    // The transform in each case cancels the source page's /Rotate value so the
                    // content comes out upright. Each case draws the page twice with an offset so
                    // that only one half falls inside the half-size box each time.
                    switch (rotation)
                    {
                        case 0:
                            // For a portrait page the box keeps the full width and half the
                            // height. With an offset of -Height, the template moves down by half
                            // the source height, so the top half shows first; offset 0 then shows
                            // the bottom half.
                            if (portrait)
                            {
                                cb.AddTemplate(page, 1, 0, 0, 1, 0, -pageBox.Height);
                                document.NewPage();
                                cb.AddTemplate(page, 1, 0, 0, 1, 0, 0);
                            }
                            else
                            {
                                // In landscape, offset 0 shows the left half first; offset -Width
                                // then shifts the page left to show the right half.
                                cb.AddTemplate(page, 1, 0, 0, 1, 0, 0);
                                document.NewPage();
                                cb.AddTemplate(page, 1, 0, 0, 1, -pageBox.Width, 0);
                            }
                            break;
                        case 90:
                            if (portrait)
                            {
                                cb.AddTemplate(page, 0, -1, 1, 0, 0, pageBox.Height);
                                document.NewPage();
                                cb.AddTemplate(page, 0, -1, 1, 0, 0, pageBox.Height * 2);
                            }
                            else
                            {
                                cb.AddTemplate(page, 0, -1, 1, 0, 0, pageBox.Height);
                                document.NewPage();
                                cb.AddTemplate(page, 0, -1, 1, 0, -pageBox.Width, pageBox.Height);
                            }
                            break;
                        case 180:
                            if (portrait)
                            {
                                cb.AddTemplate(page, -1, 0, 0, -1, pageBox.Width, pageBox.Height);
                                document.NewPage();
                                cb.AddTemplate(page, -1, 0, 0, -1, pageBox.Width, pageBox.Height * 2);
                            }
                            else
                            {
                                cb.AddTemplate(page, -1, 0, 0, -1, pageBox.Width * 2, pageBox.Height);
                                document.NewPage();
                                cb.AddTemplate(page, -1, 0, 0, -1, pageBox.Width, pageBox.Height);
                            }
                            break;
                        case 270:
                            if (portrait)
                            {
                                cb.AddTemplate(page, 0, 1, -1, 0, pageBox.Width, -pageBox.Height);
                                document.NewPage();
                                cb.AddTemplate(page, 0, 1, -1, 0, pageBox.Width, 0);
                            }
                            else
                            {
                                cb.AddTemplate(page, 0, 1, -1, 0, pageBox.Width * 2, 0);
                                document.NewPage();
                                cb.AddTemplate(page, 0, 1, -1, 0, pageBox.Width, 0);
                            }
                            break;
                        default:
                            // Any /Rotate value other than 0, 90, 180 or 270 ends the export.
                            // Execute catches the exception and reports it through Error.
                            throw new InvalidOperationException("Invalid rotation of page " + rotation);
                    }
                }
                document.Close();
                reader.Close();
            }
            finally
            {
                // The stream is closed even when a page throws, which releases the partly written
                // output file.
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// An explicit Portrait or Landscape is returned unchanged; only Auto looks at the page
        /// size.
        /// </summary>
        internal static PageRotation ResolveOrientation(PageRotation type, iTextSharp.text.Rectangle sizeSrc)
        {
            PageRotation ret = type;
            if (ret == PageRotation.Auto)
            {
                // A square page counts as portrait, because equal sides satisfy >=.
                bool portrait = sizeSrc.Height >= sizeSrc.Width;
                ret = portrait ? PageRotation.Portrait : PageRotation.Landscape;
            }
            return ret;
        }

        internal static iTextSharp.text.Rectangle GetPageBox(iTextSharp.text.Rectangle iSize, PageRotation orientation)
        {
            iTextSharp.text.Rectangle ret;
            // Landscape halves the width and portrait halves the height. For example, a 595x842
            // portrait page gives a 595x421 box, and an 842x595 landscape page gives a 421x595
            // box.
            var divider = 2;
            if (orientation == PageRotation.Landscape)
            {
                ret = new iTextSharp.text.Rectangle(iSize.Width / divider, iSize.Height);
            }
            else
            {
                ret = new iTextSharp.text.Rectangle(iSize.Width, iSize.Height / divider);
            }
            return ret;
        }
    }
}
