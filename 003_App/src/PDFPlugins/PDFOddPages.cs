using PluginBase;
using System;
using System.Collections.Generic;
using Entities.Enums;
using Entities;
using Entities.Exceptions;
using Entities.Extensions;
using Entities.Services;
using Entities.Configuration.Helper;
using Entities.Controls;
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
                    string result = FileUtilities.FormatFileName(file.Name, FilesConfiguration.PDFExtension, currentTempDir);

                    PageCopier.CopyPages(file.Name, result, TypePages.Pares);

                    file.Name = result;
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
