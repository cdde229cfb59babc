/*
 * Collects the file extensions the program accepts, grouped by document kind, and combines them on
 * demand. Extensions joins the PDF, text, Word, Publisher, PowerPoint and image groups,
 * AllExtensions adds the archive and mail groups, and ExtensionsFilter turns that full set into
 * one description-and-pattern string split by a bar.
 */
using System.Collections.Generic;
using System.Text;

namespace Entities.Configuration
{
    public abstract class AvailableFilesConfig
    {
        public static readonly string PDFExtension = ".pdf";
        public static readonly List<string> TxtExtensions = new List<string> { ".txt" };
        public static readonly List<string> WordExtensions = new List<string> { ".doc", ".docx", ".rtf" };
        public static readonly List<string> PublisherExtensions = new List<string> { ".pub" };
        public static readonly List<string> PowerPointExtensions = new List<string> { ".ppt", ".pptx", ".pptm", ".ppsx" };
        public static readonly List<string> ImageExtensions = new List<string> { ".bmp", ".jpg", ".jpeg", ".png", ".gif", ".tiff", ".ico", ".svg" };
        public static readonly List<string> CompressionExtensions = new List<string> { ".zip", ".rar" };
        public static readonly List<string> OutlookCompressionExtensions = new List<string> { ".msg" };
        public static readonly List<string> MimeMailCompressionExtensions = new List<string> { ".eml" };

        /// <summary>
        /// Builds a new list on every read, so changes to the group lists show at the next read; as
        /// shown it holds 18 entries, PDF first.
        /// </summary>
        public static List<string> Extensions
        {
            get
            {
                var extensions = new List<string> { PDFExtension };
                TxtExtensions.ForEach(p => extensions.Add(p));
                WordExtensions.ForEach(p => extensions.Add(p));
                PublisherExtensions.ForEach(p => extensions.Add(p));
                PowerPointExtensions.ForEach(p => extensions.Add(p));
                ImageExtensions.ForEach(p => extensions.Add(p));
                return extensions;
            }
        }

        public static List<string> AllExtensions
        {
            get
            {
                // Extensions returns a fresh list each time, so appending here never alters later
                // reads of Extensions; the result has 22 entries.
                var extensions = Extensions;
                CompressionExtensions.ForEach(p => extensions.Add(p));
                OutlookCompressionExtensions.ForEach(p => extensions.Add(p));
                MimeMailCompressionExtensions.ForEach(p => extensions.Add(p));
                return extensions;
            }
        }

        public static string ExtensionsFilter
        {
            get
            {
                var stringBuilder = new StringBuilder();
                // Each extension becomes a wildcard pattern plus a semicolon, giving
                // *.pdf;*.txt;...;*.eml; with one after the last too.
                AllExtensions.ForEach(e => stringBuilder.AppendFormat("*{0};", e));
                // One pattern string fills both slots: shown in parentheses before the bar, used
                // for matching after it.
                var extensions = string.Format("All Extensions ({0})|{0}", stringBuilder);
                return extensions;
            }
        }
    }
}
