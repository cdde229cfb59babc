/*
 * Contract for a view that previews a PDF file page by page, holding current and total page counts
 * and exposing a pagination event.
 */
using System;
using Entities;

namespace PdfPreview
{
    interface IPdfPreviewView
    {
        event EventHandler OnPagination;
        int CurrentPage { get; set; }
        int TotalPages { get; set; }
        FileEn CurrentFile { get; set; }
        /// <summary>
        /// A call without a page number shows page 1.
        /// </summary>
        void ShowPdfPreview(FileEn file, int pageNumber = 1);
        void Clear();
        void NextPage();
        void PreviousPage();
        void FirstPage();
        void LastPage();
    }
}
