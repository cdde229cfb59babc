// Stand-in for PdfiumViewer.PdfException: thrown when a file cannot be read as a PDF.
using System;

namespace PdfiumViewer
{
    public class PdfException : Exception
    {
        public PdfException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
