using PluginBase;
using System;
using System.Collections.Generic;
using Entities.Enums;
using Entities;
using static Entities.Configuration.Helper;
using iTextSharp.text.pdf;
using iTextSharp.text;
using FileOperations;
using PdfPageOps;

namespace PDFPlugins
{
    /// <summary>
    ///     Plugin que conserva las páginas impares de un PDF.
    /// </summary>
    public class PDFOddPages : ICommandUpdate
    {
        public string MenuName => Resources.PDFPluginMessages.PDFPluginMessage_DeletePairPages;
        private string _Error;
        /// <summary>
        ///     Mensaje de error ante una excepción al ejecutar el plugin.
        /// </summary>
        public string Error
        {
            get
            {
                return _Error;
            }
            set
            {
                _Error = value;
            }
        }


        /// <summary>
        ///     Conserva las páginas impares de un PDF, eliminando las pares.
        /// </summary>
        /// <param name="files">Lista de archivos seleccionado en el explorador donde se ejecuta el plugin.</param>
        /// <param name="currentTempDir">Directorio del explorador donde queremos ejecutar el plugin. Si es null ejecutaremos el método en el mismo directorio del archivo de origen.</param>
        /// <returns></returns>
        public bool Execute(ref List<FileEn> files, string currentTempDir)
        {
            try
            {
                foreach (FileEn file in files)
                {
                    string result = FileUtilities.FormatFileName(file.InternalPrintFilePath, Entities.Configuration.AvailableFilesConfig.PDFExtension, currentTempDir);

                    PageCopier.CopyPages(file.InternalPrintFilePath, result, TypePages.Pares);

                    file.ReplaceFile(result);
                }
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;

                return false;
            }
        }

    }
}
