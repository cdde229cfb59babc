/*
 * Builds a new PDF from every other page of an existing one with iTextSharp. It reads the source,
 * copies either the odd-numbered or the even-numbered pages to the output path, releases the
 * reader and the stream, and then passes both paths to FileUtilities.OverwriteFile.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using Entities.Enums;
using FileOperations;

namespace PdfPageOps
{
    internal class PageCopier
    {
        /// <summary>
        ///     Elimina todas las páginas pares o impares.
        /// </summary>
        /// <param name="inPath">Path del archivo PDF original.</param>
        /// <param name="outPath">Path de salida del archivo con las páginas eliminadas.</param>
        /// <param name="tipoPagina">Eliminar impares o Pares (ver valor Enumerador TypePages)</param>
        internal static void CopyPages(object inPath, object outPath, TypePages tipoPagina)
        {
            PdfReader pdfReader = null;
            Document document = null;
            PdfCopy pdfCopy = null;
            PdfImportedPage importedPage = null;

            pdfReader = new PdfReader((string)inPath);
            FileStream outStream = null;

            try
            {
                // The page size comes from the first page that will be copied: page 2 for Impares,
                // page 1 otherwise.
                int pairOdd = tipoPagina == TypePages.Impares ? 2 : 1;

                document = new Document(pdfReader.GetPageSizeWithRotation(pairOdd));

                outStream = new FileStream((string)outPath, FileMode.Create);
                pdfCopy = new PdfCopy(document, outStream);

                document.Open();

                int numberOfPages = pdfReader.NumberOfPages;

                for (int page = 1; page <= numberOfPages; ++page)
                {
                    // Odd page numbers are kept for TypePages.Pares and even ones for
                    // TypePages.Impares. For example, a 5-page file with Pares yields pages 1, 3
                    // and 5.
                    bool addPage = page % 2 != 0 ? tipoPagina == TypePages.Pares : tipoPagina == TypePages.Impares;

                    if (addPage)
                    {
                        importedPage = pdfCopy.GetImportedPage(pdfReader, page);
                        pdfCopy.AddPage(importedPage);
                    }
                }
                document.Close();
            }
            finally
            {
                // This runs even when copying throws, so the source reader and the output stream
                // are released.
                pdfReader.Close();
                if (outStream != null)
                    outStream.Dispose();
            }

            // This is reached only when copying succeeded, after both files are closed.
            FileUtilities.OverwriteFile(inPath, outPath);
        }
    }
}
