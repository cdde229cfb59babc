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
    ///     Plugin que conserva las páginas pares de un PDF.
    /// </summary>
    public class PDFPairPages : ICommandUpdate
    {
        public string MenuName => Resources.PDFPluginMessages.PDFPluginMessage_DeleteOddPages;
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
        ///     Conserva las páginas pares de un PDF, eliminando las impares.
        /// </summary>
        /// <param name="files">Lista de archivos seleccionado en el explorador donde se ejecuta el plugin.</param>
        /// <param name="currentTempDir">Directorio del explorador donde queremos ejecutar el plugin. Si es null ejecutaremos el método en el mismo directorio del archivo de origen.</param>
        /// <returns></returns>
        public bool Execute(ref List<FileEn> files, string currentTempDir)
        {
            try
            {
                if (files.Find(f => f.FileType == FileTypes.Folder) != null){
                    Error = "No has seleccionado ningún archivo pdf";
                    return false;
                }

                foreach (FileEn file in files)
                {
                    string result = FileUtilities.FormatFileName(file.InternalPrintFilePath, Entities.Configuration.AvailableFilesConfig.PDFExtension, currentTempDir);

                    PageCopier.CopyPages(file.InternalPrintFilePath, result, TypePages.Impares);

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
