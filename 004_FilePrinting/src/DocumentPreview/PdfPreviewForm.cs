/*
 * Previews one file, or steps through a list of files, in a preview control that is created on
 * load and used only through the IPdfPreviewView interface. Page buttons and the control's
 * OnPagination event each refresh the page counter after the view changes. File buttons move along
 * _filesToPrint and reload the view with job 1. Marking a file, by the delete button or the Delete
 * key, moves it from _filesToPrint into SelectedFiles. The form then shows a neighbouring file, or
 * closes when no file is left.
 */
using Entities;
using Localization;
using PdfPreview;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DocumentPreview
{
    internal class PdfPreviewForm : Form
    {
        private IPdfPreviewView _pdfPreviewer;

        private MiriVio.Controls.PdfPreviewControl _pdfPreviewControl;

        /// <summary>
        /// The file being shown. File navigation and marking replace it.
        /// </summary>
        private FileEn _fileToPrint;

        /// <summary>
        /// Passed only to the first ShowPdfPreview call. Every later file switch passes 1.
        /// </summary>
        private int _jobId = 1;

        /// <summary>
        /// Null means single-file mode: file navigation does nothing and marking closes the form.
        /// This is the caller's list instance, so RemoveAt changes it in place.
        /// </summary>
        private List<FileEn> _filesToPrint;

        /// <summary>
        /// Files the user marked, in the order they were marked.
        /// </summary>
        internal List<FileEn> SelectedFiles = new List<FileEn>();

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private GroupBox groupBox1;
        private Button btnLastPage;
        private Button btnFirstPage;
        private TextBox txtPages;
        private Button btnNextPage;
        private Button btnPreviousPage;
        private Button btnNextFile;
        private Button btnPreviousFile;
        private MiriVio.Controls.RoundButton btnDelete;

        internal PdfPreviewForm(FileEn file, int jobId, List<FileEn> files = null)
        {
            // Throws unless the calling assembly has the same public key token as this assembly.
            if (!Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken()
                    .SequenceEqual(Assembly.GetCallingAssembly().GetName().GetPublicKeyToken()))
            {
                throw new UnauthorizedAccessException((string)GetLocalizedString(0));
            }

            // The controls are built before the null check runs, so a null file still creates the
            // controls and then throws.
            InitializeComponent();

            if (file == null) throw new ArgumentNullException();

            _fileToPrint = file;
            _jobId = jobId;
            _filesToPrint = files;
        }


        #region Events



        private void PrintForm_Load(object sender, EventArgs e)
        {
            this.Icon = MiriVio.Properties.Resources.printer;

            // The preview control is built here rather than in InitializeComponent, so
            // _pdfPreviewer stays null until Load has run.
            _pdfPreviewControl = new MiriVio.Controls.PdfPreviewControl();
            this.panel1.Controls.Add(_pdfPreviewControl);
            _pdfPreviewer = _pdfPreviewControl;

            this.MinimizeBox = false;

            _pdfPreviewer.ShowPdfPreview(_fileToPrint, _jobId);
            TotalPages();

            // The handler is attached after the first preview, so the explicit TotalPages call
            // above fills the counter for that preview.
            _pdfPreviewer.OnPagination += new EventHandler(pdfPreviewer_OnPagination);
        }


        private void pdfPreviewer_OnPagination(object sender, EventArgs e)
        {
            TotalPages();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only bare Escape and Delete are handled. With Shift, Ctrl or Alt held, the key goes
            // to the base class.
            bool isEscape = (ModifierKeys == Keys.None && keyData == Keys.Escape);
            bool isDelete = (ModifierKeys == Keys.None && keyData == Keys.Delete);
            if (isEscape)
            {
                this.Close();
                return true;                // true to stop passing the keys into any other event handlers
            }
            if (isDelete)
            {
                GetFilesToDelete();
                return true;                // true to stop passing the keys into any other event handlers
            }
            return base.ProcessDialogKey(keyData);
        }

        private void PreviousPage_Click(object sender, EventArgs e)
        {
            _pdfPreviewer.PreviousPage();
            TotalPages();
        }
        #endregion

        private void TotalPages()
        {
            // Builds text such as "3", then a separator from the string table, then "10".
            txtPages.Text = _pdfPreviewer.CurrentPage + (string)GetLocalizedString(1484) + _pdfPreviewer.TotalPages;
        }

        private void NextPage_Click(object sender, EventArgs e)
        {
            _pdfPreviewer.NextPage();
            TotalPages();
        }

        private void FirstPage_Click(object sender, EventArgs e)
        {
            _pdfPreviewer.FirstPage();
            TotalPages();
        }

        private void LastPage_Click(object sender, EventArgs e)
        {
            _pdfPreviewer.LastPage();
            TotalPages();
        }

        private void Previous_Click(object sender, EventArgs e)
        {
            int n;
            bool isNum;

            isNum = _filesToPrint != null && _filesToPrint.Count() != 0;

            if (isNum)
            {
                n = _filesToPrint.IndexOf(_fileToPrint);
                // At index 0 nothing happens, so the first file is the lower bound.
                if (n != 0)
                {
                    _fileToPrint = _filesToPrint[n - 1];
                    _pdfPreviewer.ShowPdfPreview(_fileToPrint, 1);
                    TotalPages();
                }
            }
        }

        private void Next_Click(object sender, EventArgs e)
        {
            int n;
            bool isNum;

            isNum = _filesToPrint != null;
            // Without a list, n defaults to 0, but isNum still blocks the move. For example, in a
            // list of 3 at index 1, 1 < 2 holds and index 2 is shown; at index 2 nothing happens.
            n = (_filesToPrint != null) ? _filesToPrint.IndexOf(_fileToPrint) : 0;

            if (isNum && n < _filesToPrint.Count() - 1)
            {
                _fileToPrint = _filesToPrint[n + 1];
                _pdfPreviewer.ShowPdfPreview(_fileToPrint, 1);
                TotalPages();
            }
        }

        private void BtnCorrectlyPrinted_Click(object sender, EventArgs e)
        {
            GetFilesToDelete();
        }

        private void GetFilesToDelete()
        {
            // In single-file mode the file is recorded and the form closes at once.
            if (_filesToPrint == null)
            {
                SelectedFiles.Add(_fileToPrint);
                this.Close();
                return;
            }

            var n = _filesToPrint.IndexOf(_fileToPrint);

            SelectedFiles.Add(_fileToPrint);
            // Removed only after it has been recorded in SelectedFiles.
            _filesToPrint.RemoveAt(n);

            if (_filesToPrint.Count() == 0)
            {
                this.Close();
                return;
            }

            // Shows the previous neighbour. For example, removing index 2 of 4 shows the new index
            // 1; removing index 0 shows the file that moved into index 0.
            n = ((n - 1) < 0) ? 0 : n - 1;
            _fileToPrint = _filesToPrint[n];
            _pdfPreviewer.ShowPdfPreview(_fileToPrint, 1);
            TotalPages();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnDelete = new MiriVio.Controls.RoundButton();
            this.groupBox1 = new GroupBox();
            this.btnNextFile = new Button();
            this.btnPreviousFile = new Button();
            this.btnLastPage = new Button();
            this.btnFirstPage = new Button();
            this.txtPages = new TextBox();
            this.btnNextPage = new Button();
            this.btnPreviousPage = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel1.Location = new Point(42, 35);
            this.panel1.Name = (string)GetLocalizedString(13290);
            this.panel1.Size = new Size(374, 310);
            this.panel1.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = MiriVio.Properties.Resources.delete40;
            this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDelete.Location = new Point(6, 0);
            this.btnDelete.Name = (string)GetLocalizedString(13300);
            this.btnDelete.Size = new Size(30, 30);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Click += new EventHandler(this.BtnCorrectlyPrinted_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnNextFile);
            this.groupBox1.Controls.Add(this.btnPreviousFile);
            this.groupBox1.Controls.Add(this.btnLastPage);
            this.groupBox1.Controls.Add(this.btnFirstPage);
            this.groupBox1.Controls.Add(this.txtPages);
            this.groupBox1.Controls.Add(this.btnNextPage);
            this.groupBox1.Controls.Add(this.btnPreviousPage);
            this.groupBox1.Location = new Point(12, 378);
            this.groupBox1.Name = (string)GetLocalizedString(2002);
            this.groupBox1.Size = new Size(436, 57);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // btnNextFile
            // 
            this.btnNextFile.Anchor = AnchorStyles.None;
            this.btnNextFile.Location = new Point(376, 20);
            this.btnNextFile.Name = (string)GetLocalizedString(2108);
            this.btnNextFile.Size = new Size(46, 23);
            this.btnNextFile.TabIndex = 6;
            this.btnNextFile.Text = (string)GetLocalizedString(2134);
            this.btnNextFile.UseVisualStyleBackColor = true;
            this.btnNextFile.Click += new EventHandler(this.Next_Click);
            // 
            // btnPreviousFile
            // 
            this.btnPreviousFile.Anchor = AnchorStyles.None;
            this.btnPreviousFile.Location = new Point(14, 20);
            this.btnPreviousFile.Name = (string)GetLocalizedString(2142);
            this.btnPreviousFile.Size = new Size(46, 23);
            this.btnPreviousFile.TabIndex = 0;
            this.btnPreviousFile.Text = (string)GetLocalizedString(2168);
            this.btnPreviousFile.UseVisualStyleBackColor = true;
            this.btnPreviousFile.Click += new EventHandler(this.Previous_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.Anchor = AnchorStyles.None;
            this.btnLastPage.Location = new Point(324, 20);
            this.btnLastPage.Name = (string)GetLocalizedString(2176);
            this.btnLastPage.Size = new Size(46, 23);
            this.btnLastPage.TabIndex = 5;
            this.btnLastPage.Text = (string)GetLocalizedString(2202);
            this.btnLastPage.UseVisualStyleBackColor = true;
            this.btnLastPage.Click += new EventHandler(this.LastPage_Click);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.Anchor = AnchorStyles.None;
            this.btnFirstPage.Location = new Point(66, 20);
            this.btnFirstPage.Name = (string)GetLocalizedString(2210);
            this.btnFirstPage.Size = new Size(46, 23);
            this.btnFirstPage.TabIndex = 1;
            this.btnFirstPage.Text = (string)GetLocalizedString(2238);
            this.btnFirstPage.UseVisualStyleBackColor = true;
            this.btnFirstPage.Click += new EventHandler(this.FirstPage_Click);
            // 
            // txtPages
            // 
            this.txtPages.Anchor = AnchorStyles.None;
            this.txtPages.Location = new Point(170, 21);
            this.txtPages.Multiline = true;
            this.txtPages.Name = (string)GetLocalizedString(2246);
            this.txtPages.ReadOnly = true;
            this.txtPages.Size = new Size(96, 21);
            this.txtPages.TabIndex = 3;
            this.txtPages.TextAlign = HorizontalAlignment.Center;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = AnchorStyles.None;
            this.btnNextPage.Location = new Point(272, 20);
            this.btnNextPage.Name = (string)GetLocalizedString(2264);
            this.btnNextPage.Size = new Size(46, 23);
            this.btnNextPage.TabIndex = 4;
            this.btnNextPage.Text = (string)GetLocalizedString(2288);
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new EventHandler(this.NextPage_Click);
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.Anchor = AnchorStyles.None;
            this.btnPreviousPage.Location = new Point(118, 20);
            this.btnPreviousPage.Name = (string)GetLocalizedString(2294);
            this.btnPreviousPage.Size = new Size(46, 23);
            this.btnPreviousPage.TabIndex = 2;
            this.btnPreviousPage.Text = (string)GetLocalizedString(2316);
            this.btnPreviousPage.UseVisualStyleBackColor = true;
            this.btnPreviousPage.Click += new EventHandler(this.PreviousPage_Click);
            // 
            // PdfPreviewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 437);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = (string)GetLocalizedString(13322);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = (string)GetLocalizedString(13348);
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.PrintForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every UI string, control names included, is looked up by number in StringTable.
        /// </summary>
        internal static object GetLocalizedString(int index)
        {
            return Localization.StringTable.hlkq7NtrdK(index);
        }
    }
}
