// Stand-in for PdfiumViewer.PdfDocument (the PdfiumViewer library is not served here).
// It reads the page count and the page sizes through iTextSharp.LGPLv2.Core; it renders nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using iTextSharp.text.pdf;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private PdfDocument(PdfReader reader)
        {
            var sizes = new List<SizeF>();
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                var page = reader.GetPageSizeWithRotation(i);
                sizes.Add(new SizeF(page.Width, page.Height));
            }
            PageSizes = sizes.AsReadOnly();
        }

        public static PdfDocument Load(string path)
        {
            PdfReader reader;
            try
            {
                reader = new PdfReader(path);
            }
            catch (Exception ex)
            {
                throw new PdfException(ex.Message, ex);
            }
            using (reader)
            {
                return new PdfDocument(reader);
            }
        }

        public int PageCount => PageSizes.Count;

        public IList<SizeF> PageSizes { get; }

        public void Dispose()
        {
        }
    }
}
