using System;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Entities;
using static Entities.Configuration.Helper;
using PluginBase;
using PdfGeneration;
namespace PDFPlugins
{
    /// <summary>
    /// Plugin para añadir páguina en blanco
    /// </summary>
    public class PDFBlankHPagePlugin : ICommandAdd
    {
        /// <summary>
        /// Nombre del menu contextual
        /// </summary>
        public string MenuName => Entities.Configuration.Helper.FilesConfiguration.Spanish ? "Añadir Página en blanco (Horizontal)" : "Add Blank page (Landscape)";
        /// <summary>
        /// Guarda los errores
        /// </summary>
        private string _error;
        /// <summary>
        /// Error producido en el paso de documentos
        /// </summary>
        public string Error
        {
            get { return _error; }
            set
            {
                _error = value;
            }
        }
        /// <summary>
        /// Metodo donde se incluye la lógica del plugin
        /// </summary>
        public FileEn Execute(string currentTempDir)
        {
            FileEn file = null;
            try
            {
                file = PdfPageWriter.CreateFilePage(currentTempDir, iTextSharp.text.PageSize.A4.Rotate());
            }
            catch (Exception e)
            {
                Error = e.ToString();
                file = null;
            }
            return file;
        }
    }
}
