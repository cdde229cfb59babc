using System;
using System.Linq;
using System.Windows.Forms;

using Entities;

namespace MiriVio.Controls
{
    /// <summary>
    /// The control used to preview PDF files. Allows this application to view pdf files in preview mode. 
    /// </summary>
    public class AcroPreviewControl : UserControl, PdfPreview.IPdfPreviewView
    {
        /// <summary>
        /// Required designer container
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The acrobat viewer
        /// </summary>
        private AxAcroPDFLib.AxAcroPDF acroPdf;
        /// <summary>
        /// EVENT: OnPagination
        /// </summary>
        public event EventHandler OnPagination;
        /// <summary>
        /// Constructor
        /// </summary>
        public AcroPreviewControl()
        {
            InitializeComponent();

            // make sure these are reset 
            this.CurrentFile = null;
        }
        /// <summary>
        /// Sizes and centers the viewer once the control has loaded
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void AcroPreviewControl_Load(object sender, EventArgs e)
        {
            // fit the viewer inside the control 
            this.acroPdf.Width = this.Width - 10;
            this.acroPdf.Height = this.Height - 10;

            // center this.. 
            this.CenterPreview();

            // hides the scroll bar .. 
            this.acroPdf.setShowScrollbars(false);

            // page through the document with the mouse wheel 
            this.MouseWheel += new MouseEventHandler(this.AcroPreviewControl_MouseWheel);
        }
        /// <summary>
        /// To handle the mouse wheel on the preview
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void AcroPreviewControl_MouseWheel(object sender, MouseEventArgs e)
        {
            // if scrolling up then previous page, if scrolling down then next page 
            if (e.Delta > 0)
            {
                PreviousPage();
            }
            else if (e.Delta < 0)
            {
                NextPage();
            }

            // enable pagination if the parent has attached 
            if (this.OnPagination != null)
            {
                this.OnPagination(this, e);
            }
        }
        /// <summary>
        /// Gets or sets the current page
        /// </summary>
        public int CurrentPage { get; set; }
        /// <summary>
        /// Gets or sets the total pages
        /// </summary>
        public int TotalPages { get; set; }
        /// <summary>
        /// Gets or sets the current file
        /// </summary>
        public FileEn CurrentFile { get; set; }
        /// <summary>
        /// Clears the preview
        /// </summary>
        public void Clear()
        {
            this.acroPdf.LoadFile("DoesNotExist.pdf");
            this.CurrentFile = null;
        }
        /// <summary>
        /// Shows the preview 
        /// </summary>
        /// <param name="file">The file to preview</param>
        /// <param name="page">The page to preview</param>
        public void ShowPdfPreview(FileEn file, int page = 1)
        {
            // Total pages 
            this.TotalPages = file.GetPageCount();

            // keep track of it. 
            this.CurrentFile = file;

            // the target page 
            this.CurrentPage = page;
            // source 
            this.acroPdf.src = BuildPreviewSource(file.FilePath, page);
        }
        /// <summary>
        /// Moves to the next page
        /// </summary>
        public void NextPage()
        {
            // ignore if the file is not loaded 
            if (this.CurrentFile != null)
            {
                // check if we can go to the next page
                if (this.CurrentPage < this.CurrentFile.GetPageCount())
                {
                    // goto next page
                    this.acroPdf.gotoNextPage();
                    // increment 
                    this.CurrentPage++;
                }
            }
        }
        /// <summary>
        /// Goes to previous page
        /// </summary>
        public void PreviousPage()
        {
            // ignore if the file is not loaded
            if (this.CurrentFile != null)
            {
                // make sure we can go to the previous page
                if (this.CurrentPage > 1)
                {
                    // prev page 
                    acroPdf.gotoPreviousPage();
                    this.CurrentPage--;
                }
            }
        }
        /// <summary>
        /// Goes to the first page of the loaded pdf file
        /// </summary>
        public void FirstPage()
        {
            // ignore if the file is not loaded 
            bool isLoaded = this.CurrentFile == null;

            // check if we are not already on the first page 
            bool canPrevious = this.CurrentPage != 1;

            // check if the file is there and if we can go to the first page 
            if (!isLoaded && canPrevious)
            {
                // goto first page 
                acroPdf.gotoFirstPage();
                // reset
                this.CurrentPage = 1;
            }
        }
        /// <summary>
        /// Goes to the last page
        /// </summary>
        public void LastPage()
        {
            // ignore if the file is not loaded 
            if (this.CurrentFile != null)
            {
                // check if we are not already on the last page 
                if (this.CurrentPage != this.CurrentFile.GetPageCount())
                {
                    // goto last page 
                    acroPdf.gotoLastPage();
                    // move to the end
                    this.CurrentPage = this.CurrentFile.GetPageCount();
                }
            }
        }
        /// <summary>
        /// Gets the preview source for the specified page
        /// </summary>
        /// <returns></returns>
        private string BuildPreviewSource(string path, int page)
        {
            // formatted 
            string formatted;

            // build 
            formatted = string.Concat(path, LookupString(15558), page);
            // return formatted 
            return formatted;
        }
        /// <summary>
        /// Method to center the dang control 
        /// </summary>
        private void CenterPreview()
        {
            // horizontal center 
            int halfHeight = this.Size.Width / 2,
                // vertical center 
                halfWidth = this.Size.Height / 2;

            // get the half width 
            int pdfHalfHeight = this.acroPdf.Size.Width / 2,
                // get the half height 
                pdfHalfWidth = this.acroPdf.Size.Height / 2;

            // center the acrobat control in the parent 
            this.acroPdf.Location = new System.Drawing.Point(halfHeight - pdfHalfHeight, halfWidth - pdfHalfWidth);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            
            // base dispose 
            base.Dispose(disposing);
        }

        #region Designer methods

        /// <summary>
        /// Initializes the components..
        /// </summary>
        private void InitializeComponent()
        {
            // resource managers 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcroPreviewControl));

            // create the acrobat control 
            this.acroPdf = new AxAcroPDFLib.AxAcroPDF();
            // begin init 
            ((System.ComponentModel.ISupportInitialize)(this.acroPdf)).BeginInit();
            this.SuspendLayout();

            // anchor it as we need 
            this.acroPdf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
            this.acroPdf.Enabled = true;
            // point 
            this.acroPdf.Location = new System.Drawing.Point(3, 3);
            // name 
            this.acroPdf.Name = (string)LookupString(15640);
            // OCA 
            this.acroPdf.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject((string)LookupString(15670))));
            // set size for the acrobat control 
            this.acroPdf.Size = new System.Drawing.Size(254, 249);
            this.acroPdf.TabIndex = 0;

            // Set the parameters 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // add the acropdf 
            this.Controls.Add(this.acroPdf);
            this.Name = (string)LookupString(15718);
            // set the custom size of ours 
            this.Size = new System.Drawing.Size(260, 255);
            // add the handler 
            this.Load += new System.EventHandler(this.AcroPreviewControl_Load);

            // end init 
            ((System.ComponentModel.ISupportInitialize)(this.acroPdf)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        internal static object LookupString(int id)
        {
            return Localization.StringTable.hlkq7NtrdK(id);
        }
    }
}
