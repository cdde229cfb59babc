namespace JobListPrinting
{
    partial class JobListForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lvIn = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn5 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn6 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn7 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn9 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn10 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn11 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn12 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn13 = new BrightIdeasSoftware.OLVColumn();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.pdfPreviewIn = new MiriVio.Controls.PdfPreviewControl();
            this.btnNextFile = new System.Windows.Forms.Button();
            this.btnPreviousFile = new System.Windows.Forms.Button();
            this.btnLastPage = new System.Windows.Forms.Button();
            this.btnFirstPage = new System.Windows.Forms.Button();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnPreviousPage = new System.Windows.Forms.Button();
            this.lvCenter = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn14 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn15 = new BrightIdeasSoftware.OLVColumn();
            this.btnAccept = new System.Windows.Forms.Button();
            this.olvColumn8 = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lvIn)).BeginInit();
            this.groupBoxPreview.SuspendLayout();
            this.panelPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // lvIn
            // 
            this.lvIn.AllColumns.Add(this.olvColumn1);
            this.lvIn.AllColumns.Add(this.olvColumn2);
            this.lvIn.AllColumns.Add(this.olvColumn3);
            this.lvIn.AllColumns.Add(this.olvColumn4);
            this.lvIn.AllColumns.Add(this.olvColumn5);
            this.lvIn.AllColumns.Add(this.olvColumn6);
            this.lvIn.AllColumns.Add(this.olvColumn7);
            this.lvIn.AllColumns.Add(this.olvColumn8);
            this.lvIn.AllColumns.Add(this.olvColumn9);
            this.lvIn.AllColumns.Add(this.olvColumn10);
            this.lvIn.AllColumns.Add(this.olvColumn11);
            this.lvIn.AllColumns.Add(this.olvColumn12);
            this.lvIn.AllColumns.Add(this.olvColumn13);
            this.lvIn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvIn.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5,
            this.olvColumn6,
            this.olvColumn7,
            this.olvColumn8,
            this.olvColumn9,
            this.olvColumn10,
            this.olvColumn11,
            this.olvColumn12,
            this.olvColumn13});
            this.lvIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvIn.FullRowSelect = true;
            this.lvIn.HideSelection = false;
            this.lvIn.Location = new System.Drawing.Point(12, 12);
            this.lvIn.Name = LookupString(1494);
            this.lvIn.ShowGroups = false;
            this.lvIn.Size = new System.Drawing.Size(992, 543);
            this.lvIn.TabIndex = 0;
            this.lvIn.UseCellFormatEvents = true;
            this.lvIn.UseCompatibleStateImageBehavior = false;
            this.lvIn.View = System.Windows.Forms.View.Details;
            this.lvIn.SelectedIndexChanged += new System.EventHandler(this.lvIn_SelectedIndexChanged);
            // 
            // olvColumn1
            // 
            this.olvColumn1.IsEditable = false;
            this.olvColumn1.Text = "";
            this.olvColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.Width = 30;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = LookupString(1514);
            this.olvColumn2.IsEditable = false;
            this.olvColumn2.Text = LookupString(1526);
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = LookupString(1544);
            this.olvColumn3.CheckBoxes = true;
            this.olvColumn3.IsEditable = false;
            this.olvColumn3.Text = LookupString(1558);
            this.olvColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.Width = 50;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = LookupString(1578);
            this.olvColumn4.IsEditable = false;
            this.olvColumn4.Text = LookupString(1602);
            this.olvColumn4.Width = 55;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = LookupString(1620);
            this.olvColumn5.Text = LookupString(1634);
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = LookupString(1674);
            this.olvColumn6.IsEditable = false;
            this.olvColumn6.Text = LookupString(1690);
            this.olvColumn6.Width = 45;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = LookupString(1706);
            this.olvColumn7.IsEditable = false;
            this.olvColumn7.Text = LookupString(1724);
            // 
            // olvColumn9
            // 
            this.olvColumn9.AspectName = LookupString(1746);
            this.olvColumn9.IsEditable = false;
            this.olvColumn9.Text = LookupString(1774);
            this.olvColumn9.Width = 70;
            // 
            // olvColumn10
            // 
            this.olvColumn10.AspectName = LookupString(1798);
            this.olvColumn10.IsEditable = false;
            this.olvColumn10.Text = LookupString(1822);
            this.olvColumn10.Width = 80;
            // 
            // olvColumn11
            // 
            this.olvColumn11.AspectName = LookupString(1854);
            this.olvColumn11.CheckBoxes = true;
            this.olvColumn11.IsEditable = false;
            this.olvColumn11.Text = LookupString(1870);
            this.olvColumn11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn11.Width = 65;
            // 
            // olvColumn12
            // 
            this.olvColumn12.AspectName = LookupString(1892);
            this.olvColumn12.IsEditable = false;
            this.olvColumn12.Text = LookupString(1914);
            // 
            // olvColumn13
            // 
            this.olvColumn13.AspectName = LookupString(1938);
            this.olvColumn13.AspectToStringFormat = LookupString(1960);
            this.olvColumn13.IsEditable = false;
            this.olvColumn13.Text = LookupString(1974);
            this.olvColumn13.Width = 80;
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPreview.Controls.Add(this.panelPreview);
            this.groupBoxPreview.Controls.Add(this.btnNextFile);
            this.groupBoxPreview.Controls.Add(this.btnPreviousFile);
            this.groupBoxPreview.Controls.Add(this.btnLastPage);
            this.groupBoxPreview.Controls.Add(this.btnFirstPage);
            this.groupBoxPreview.Controls.Add(this.txtPage);
            this.groupBoxPreview.Controls.Add(this.btnNextPage);
            this.groupBoxPreview.Controls.Add(this.btnPreviousPage);
            this.groupBoxPreview.Location = new System.Drawing.Point(1029, 12);
            this.groupBoxPreview.Name = LookupString(2002);
            this.groupBoxPreview.Size = new System.Drawing.Size(330, 379);
            this.groupBoxPreview.TabIndex = 1;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Text = LookupString(2024);
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.pdfPreviewIn);
            this.panelPreview.Location = new System.Drawing.Point(6, 16);
            this.panelPreview.Name = LookupString(2052);
            this.panelPreview.Size = new System.Drawing.Size(317, 305);
            this.panelPreview.TabIndex = 8;
            // 
            // pdfPreviewIn
            // 
            this.pdfPreviewIn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pdfPreviewIn.CurrentFile = null;
            this.pdfPreviewIn.CurrentPage = 0;
            this.pdfPreviewIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.pdfPreviewIn.Location = new System.Drawing.Point(50, 3);
            this.pdfPreviewIn.Name = LookupString(2068);
            this.pdfPreviewIn.PageHeightMM = 0D;
            this.pdfPreviewIn.PageWidthMM = 0D;
            this.pdfPreviewIn.PaperHeightMM = 0D;
            this.pdfPreviewIn.PaperWidthMM = 0D;
            this.pdfPreviewIn.scalePercent = 0F;
            this.pdfPreviewIn.Size = new System.Drawing.Size(210, 297);
            this.pdfPreviewIn.TabIndex = 0;
            this.pdfPreviewIn.TotalPages = 0;
            this.pdfPreviewIn.Click += new System.EventHandler(this.pdfPreviewIn_Click);
            // 
            // btnNextFile
            // 
            this.btnNextFile.Location = new System.Drawing.Point(272, 322);
            this.btnNextFile.Name = LookupString(2108);
            this.btnNextFile.Size = new System.Drawing.Size(46, 23);
            this.btnNextFile.TabIndex = 2;
            this.btnNextFile.Text = LookupString(2134);
            this.btnNextFile.UseVisualStyleBackColor = true;
            this.btnNextFile.Click += new System.EventHandler(this.btnNextFile_Click);
            // 
            // btnPreviousFile
            // 
            this.btnPreviousFile.Location = new System.Drawing.Point(13, 322);
            this.btnPreviousFile.Name = LookupString(2142);
            this.btnPreviousFile.Size = new System.Drawing.Size(46, 23);
            this.btnPreviousFile.TabIndex = 1;
            this.btnPreviousFile.Text = LookupString(2168);
            this.btnPreviousFile.UseVisualStyleBackColor = true;
            this.btnPreviousFile.Click += new System.EventHandler(this.btnPreviousFile_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.Location = new System.Drawing.Point(272, 350);
            this.btnLastPage.Name = LookupString(2176);
            this.btnLastPage.Size = new System.Drawing.Size(46, 23);
            this.btnLastPage.TabIndex = 4;
            this.btnLastPage.Text = LookupString(2202);
            this.btnLastPage.UseVisualStyleBackColor = true;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.Location = new System.Drawing.Point(14, 350);
            this.btnFirstPage.Name = LookupString(2210);
            this.btnFirstPage.Size = new System.Drawing.Size(46, 23);
            this.btnFirstPage.TabIndex = 3;
            this.btnFirstPage.Text = LookupString(2238);
            this.btnFirstPage.UseVisualStyleBackColor = true;
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // txtPage
            // 
            this.txtPage.Location = new System.Drawing.Point(118, 351);
            this.txtPage.Multiline = true;
            this.txtPage.Name = LookupString(2246);
            this.txtPage.ReadOnly = true;
            this.txtPage.Size = new System.Drawing.Size(96, 21);
            this.txtPage.TabIndex = 7;
            this.txtPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Location = new System.Drawing.Point(220, 350);
            this.btnNextPage.Name = LookupString(2264);
            this.btnNextPage.Size = new System.Drawing.Size(46, 23);
            this.btnNextPage.TabIndex = 6;
            this.btnNextPage.Text = LookupString(2288);
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.Location = new System.Drawing.Point(66, 350);
            this.btnPreviousPage.Name = LookupString(2294);
            this.btnPreviousPage.Size = new System.Drawing.Size(46, 23);
            this.btnPreviousPage.TabIndex = 5;
            this.btnPreviousPage.Text = LookupString(2316);
            this.btnPreviousPage.UseVisualStyleBackColor = true;
            this.btnPreviousPage.Click += new System.EventHandler(this.btnPreviousPage_Click);
            // 
            // lvCenter
            // 
            this.lvCenter.AllColumns.Add(this.olvColumn14);
            this.lvCenter.AllColumns.Add(this.olvColumn15);
            this.lvCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCenter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn14,
            this.olvColumn15});
            this.lvCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvCenter.FullRowSelect = true;
            this.lvCenter.HideSelection = false;
            this.lvCenter.Location = new System.Drawing.Point(12, 560);
            this.lvCenter.Name = LookupString(2322);
            this.lvCenter.ShowGroups = false;
            this.lvCenter.Size = new System.Drawing.Size(992, 189);
            this.lvCenter.TabIndex = 3;
            this.lvCenter.UseCompatibleStateImageBehavior = false;
            this.lvCenter.View = System.Windows.Forms.View.Details;
            this.lvCenter.SelectedIndexChanged += new System.EventHandler(this.lvCenter_SelectedIndexChanged);
            // 
            // olvColumn14
            // 
            this.olvColumn14.AspectName = LookupString(2340);
            this.olvColumn14.IsEditable = false;
            this.olvColumn14.Text = LookupString(2358);
            // 
            // olvColumn15
            // 
            this.olvColumn15.AspectName = LookupString(2390);
            this.olvColumn15.IsEditable = false;
            this.olvColumn15.Text = LookupString(2402);
            this.olvColumn15.Width = 50;
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Location = new System.Drawing.Point(1020, 560);
            this.btnAccept.Name = LookupString(2416);
            this.btnAccept.Size = new System.Drawing.Size(356, 188);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = LookupString(2438);
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = LookupString(362);
            this.olvColumn8.CheckBoxes = true;
            this.olvColumn8.IsEditable = false;
            this.olvColumn8.Text = LookupString(362);
            this.olvColumn8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn8.Width = 40;
            // 
            // JobListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 761);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.lvCenter);
            this.Controls.Add(this.groupBoxPreview);
            this.Controls.Add(this.lvIn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = LookupString(2464);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LookupString(2484);
            this.Load += new System.EventHandler(this.FinishForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvIn)).EndInit();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxPreview.PerformLayout();
            this.panelPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvCenter)).EndInit();
            this.ResumeLayout(false);
        }

        private BrightIdeasSoftware.ObjectListView lvIn;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private BrightIdeasSoftware.OLVColumn olvColumn5;
        private BrightIdeasSoftware.OLVColumn olvColumn6;
        private BrightIdeasSoftware.OLVColumn olvColumn7;
        private BrightIdeasSoftware.OLVColumn olvColumn8;
        private BrightIdeasSoftware.OLVColumn olvColumn9;
        private BrightIdeasSoftware.OLVColumn olvColumn10;
        private BrightIdeasSoftware.OLVColumn olvColumn11;
        private BrightIdeasSoftware.OLVColumn olvColumn12;
        private BrightIdeasSoftware.OLVColumn olvColumn13;
        private System.Windows.Forms.GroupBox groupBoxPreview;
        private System.Windows.Forms.Panel panelPreview;
        private MiriVio.Controls.PdfPreviewControl pdfPreviewIn;
        private System.Windows.Forms.Button btnNextFile;
        private System.Windows.Forms.Button btnPreviousFile;
        private System.Windows.Forms.Button btnLastPage;
        private System.Windows.Forms.Button btnFirstPage;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnPreviousPage;
        private BrightIdeasSoftware.ObjectListView lvCenter;
        private BrightIdeasSoftware.OLVColumn olvColumn14;
        private BrightIdeasSoftware.OLVColumn olvColumn15;
        private System.Windows.Forms.Button btnAccept;
    }
}
