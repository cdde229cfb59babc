using System;
using System.Drawing;
using System.Windows.Forms;
using Entities;
using Entities.Enums;
using PdfPreview;

namespace MiriVio.Controls
{
    /// <summary>
    /// Shows a page of a file's PDF on its A4 paper: the page sizes come from the PDF, the page
    /// itself is drawn as a plain outline with its number (nothing renders PDF content here).
    /// The page size, paper size and scale labels, when set, show the current page's values.
    /// </summary>
    internal class PdfPreviewControl : UserControl, IPdfPreviewView
    {
        private const double PointsPerMM = 72 / 25.4;
        private SizeF[] pageSizes = new SizeF[0];
        private int currentPage;

        public Label lblpageSize;
        public Label lblpaperSize;
        public Label lblscale;
        public float scalePercent;

        public event EventHandler OnPagination;

        public PdfPreviewControl()
        {
            DoubleBuffered = true;
            BackColor = Color.DimGray;
        }

        public FileEn CurrentFile { get; set; }

        public int TotalPages { get; set; }

        public double PageWidthMM { get; set; }

        public double PageHeightMM { get; set; }

        public double PaperWidthMM { get; set; }

        public double PaperHeightMM { get; set; }

        /// <summary>The page shown, from 1; setting it shows that page.</summary>
        public int CurrentPage
        {
            get => currentPage;
            set
            {
                currentPage = value;
                ShowPage();
            }
        }

        public void ShowPdfPreview(FileEn file, int pageNumber = 1)
        {
            CurrentFile = file;
            using (PdfiumViewer.PdfDocument document = PdfiumViewer.PdfDocument.Load(file.InternalPrintFilePath))
            {
                pageSizes = new SizeF[document.PageCount];
                document.PageSizes.CopyTo(pageSizes, 0);
            }
            TotalPages = pageSizes.Length;
            CurrentPage = Math.Max(1, Math.Min(pageNumber, TotalPages));
        }

        public void Clear()
        {
            CurrentFile = null;
            pageSizes = new SizeF[0];
            TotalPages = 0;
            CurrentPage = 0;
        }

        public void NextPage()
        {
            if (currentPage < TotalPages)
                CurrentPage = currentPage + 1;
        }

        public void PreviousPage()
        {
            if (currentPage > 1)
                CurrentPage = currentPage - 1;
        }

        public void FirstPage()
        {
            if (TotalPages > 0)
                CurrentPage = 1;
        }

        public void LastPage()
        {
            if (TotalPages > 0)
                CurrentPage = TotalPages;
        }

        /// <summary>
        /// Takes the sizes of the current page and of its paper (A4, turned as the print's
        /// orientation) and the scale the print type gives: fitted for Fit and Booklet, 100 for
        /// the real size, else the file's own scale.
        /// </summary>
        private void ShowPage()
        {
            if (CurrentFile == null || currentPage < 1 || currentPage > pageSizes.Length)
            {
                PageWidthMM = PageHeightMM = PaperWidthMM = PaperHeightMM = 0;
                scalePercent = 0;
            }
            else
            {
                SizeF page = pageSizes[currentPage - 1];
                PageWidthMM = page.Width / PointsPerMM;
                PageHeightMM = page.Height / PointsPerMM;
                bool landscape = CurrentFile.OrientationPrint == OrientationEnum.Landscape;
                PaperWidthMM = landscape ? 297 : 210;
                PaperHeightMM = landscape ? 210 : 297;
                switch (CurrentFile.PrintingType)
                {
                    case PrintingTypeEnum.Fit:
                    case PrintingTypeEnum.Booklet:
                        scalePercent = (float)(100 * Math.Min(PaperWidthMM / PageWidthMM, PaperHeightMM / PageHeightMM));
                        break;
                    case PrintingTypeEnum.RealSize:
                        scalePercent = 100;
                        break;
                    default:
                        scalePercent = CurrentFile.Scale;
                        break;
                }
            }
            if (lblpageSize != null)
                lblpageSize.Text = CurrentFile == null ? "" : $"{PageWidthMM:0} x {PageHeightMM:0} mm";
            if (lblpaperSize != null)
                lblpaperSize.Text = CurrentFile == null ? "" : $"{PaperWidthMM:0} x {PaperHeightMM:0} mm";
            if (lblscale != null)
                lblscale.Text = CurrentFile == null ? "" : $"{scalePercent:0} %";
            Invalidate();
            OnPagination?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (PaperWidthMM <= 0 || PaperHeightMM <= 0)
                return;
            float zoom = (float)Math.Min((ClientSize.Width - 10) / PaperWidthMM, (ClientSize.Height - 10) / PaperHeightMM);
            float paperWidth = (float)PaperWidthMM * zoom, paperHeight = (float)PaperHeightMM * zoom;
            RectangleF paper = new RectangleF((ClientSize.Width - paperWidth) / 2, (ClientSize.Height - paperHeight) / 2, paperWidth, paperHeight);
            e.Graphics.FillRectangle(Brushes.White, paper);
            float pageWidth = (float)PageWidthMM * zoom * scalePercent / 100, pageHeight = (float)PageHeightMM * zoom * scalePercent / 100;
            RectangleF page = new RectangleF(paper.X + (paper.Width - pageWidth) / 2, paper.Y + (paper.Height - pageHeight) / 2, pageWidth, pageHeight);
            e.Graphics.DrawRectangle(Pens.Gray, page.X, page.Y, page.Width, page.Height);
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                e.Graphics.DrawString(currentPage + " / " + TotalPages, Font, Brushes.Gray, paper, format);
        }
    }
}
