using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Entities.Configuration
{
    /// <summary>
    /// Configura todas las extensiones posibles que puede tener un archivos
    /// </summary>
    [Serializable]
    public class FilesConfig
    {
        /// <summary>
        /// Extensión los archivos pdf
        /// </summary>
        public readonly string PDFExtension = AlgorithmProvider.Base64Codec.Decode(546);
        /// <summary>
        /// Indica si los menús de los plugins se muestran en español
        /// </summary>
        public bool Spanish { get; set; }

        /// <summary>
        /// Extensiones para archivos texto
        /// </summary>
        public List<string> TxtExtensions { get; set; } = new List<string>();
        /// <summary>
        /// Extensiones para archivos de Microsoft Word
        /// </summary>
        public List<string> WordExtensions { get; set; } = new List<string>();
        /// <summary>
        /// Extensiones para archivos de Microsoft Publisher
        /// </summary>
        public List<string> PublisherExtensions { get; set; } = new List<string>();
        /// <summary>
        /// Extensiones para archivos de Microsoft Power Point
        /// </summary>
        public List<string> PowerPointExtensions { get; set; } = new List<string>();
        /// <summary>
        /// Extensiones para archivos Imagen
        /// </summary>
        public List<string> ImageExtensions { get; set; } = new List<string>();
        /// <summary>
        /// Extensiones para archivos comprimidos
        /// </summary>
        public List<string> CompressionExtensions { get; set; } = new List<string>();
        /// <summary>
        /// Extensiones para archivos outlook
        /// </summary>
        public List<string> OutlookCompressionExtensions { get; set; } = new List<string>();
        /// <summary>
        /// Extensiones para archivos Mime Mail
        /// </summary>
        public List<string> MimeMailCompressionExtensions { get; set; } = new List<string>();

        /// <summary>
        /// Todas las extensiones para ser leídas
        /// </summary>
        [XmlIgnore]
        public List<string> Extensions
        {
            get
            {
                // The PDF extension always comes first. Compressed, Outlook and MIME mail types
                // are left out here. Each list must be non-null, or ForEach throws
                // NullReferenceException.
                var a = new List<string>();
                a.Add(AvailableFilesConfig.PDFExtension);
                TxtExtensions.ForEach(p => a.Add(p));
                WordExtensions.ForEach(p => a.Add(p));
                PublisherExtensions.ForEach(p => a.Add(p));
                PowerPointExtensions.ForEach(p => a.Add(p));
                ImageExtensions.ForEach(p => a.Add(p));
                return a;
            }
        }

        /// <summary>
        /// Todas las extensiones para ser utilizadas
        /// </summary>
        [XmlIgnore]
        public List<string> AllExtensions
        {
            get
            {
                // Extensions builds a new list on every read, so adding to it here leaves the
                // configured lists unchanged.
                var a = Extensions;
                CompressionExtensions.ForEach(p => a.Add(p));
                OutlookCompressionExtensions.ForEach(p => a.Add(p));
                MimeMailCompressionExtensions.ForEach(p => a.Add(p));
                return a;
            }
        }

        /// <summary>
        /// Filtro de extensiones para Windows Forms.
        /// </summary>
        [XmlIgnore]
        public string ExtensionsFilter
        {
            get
            {
                var sb = new StringBuilder();
                // Except also drops duplicates and compares case-sensitively, so "PDF" is not
                // removed by an ignored "pdf".
                AllExtensions.Except(IgnoredExtensions).ToList().ForEach(e =>
                {
                    // Entries must be stored without a leading dot. For example, ["pdf", "txt"]
                    // gives "*.pdf;*.txt;", with the trailing semicolon kept.
                    sb.Append($"*.{e};");
                });
                // The Windows Forms filter pairs display text and pattern list with '|', so the
                // same patterns appear in both halves.
                string filter = $"{AlgorithmProvider.Base64Codec.Decode(520)} ({sb.ToString()})|{sb.ToString()}";
                return filter;
            }
        }

        /// <summary>
        /// Extensiones añadidas por el usuario
        /// </summary>
        public List<string> CustomExtensions { get; set; } = new List<string>();

        /// <summary>
        /// Extensiones que deben omitirse a la hora de leerse archivos
        /// </summary>
        public List<string> IgnoredExtensions { get; set; } = new List<string>();
    }
}
