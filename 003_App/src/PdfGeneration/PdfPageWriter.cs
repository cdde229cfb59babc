using System.Linq;
using iTextSharp.text;
using System.IO;
using iTextSharp.text.pdf;
using Entities;
using static Entities.Configuration.Helper;
using System.Drawing.Printing;
using FileOperations;

namespace PdfGeneration
{
    /// <summary>
    /// Clase que respresenta las funciones del motor PDF
    /// </summary>
    internal class PdfPageWriter
    {
        /// <summary>
        /// Crear una nueva pagina para un pdf dada las dimensiones de la plantilla
        /// </summary>
        /// <param name="currentTempDir">Path del nuevo documento</param>
        /// <param name="dimension">Dimensiones del nuevo pdf</param>
        internal static FileEn CreateFilePage(string currentTempDir, Rectangle dimension)
        {
            FileEn file = new FileEn();
            string name = FileUtilities.FormatFileName(file.ID, Entities.Configuration.AvailableFilesConfig.PDFExtension, currentTempDir);
            // Create a Document object
            var document = new Document(dimension);
            var fs = new FileStream(name, FileMode.Create, FileAccess.Write);
            try
            {
                //Creating an instance of the PDF Writer
                PdfWriter writer = PdfWriter.GetInstance(document, fs);
                // Open the document for writing
                document.Open();
                document.NewPage();
                // Add an empty chunk to the document
                document.Add(new Chunk());
                document.Close();
                writer.Close();
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
            var currentPrinter = Printers.printers.FirstOrDefault(p => p.RealName == new PrinterSettings().PrinterName);
            if (currentPrinter == null)
                currentPrinter = Printers.printers[0];
            FileEn filePrinter = new FileEn(name, name);
            filePrinter.ID = FileUtilities.NewGuidText();
            filePrinter.Printer = currentPrinter.VisibleName;
            file = filePrinter;
            return file;
        }
    }
}
