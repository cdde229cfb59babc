namespace FinishPricing
{
    internal partial class ColumnEditorForm : System.Windows.Forms.Form
    {
        private void InitializeControls()
        {
            SizeGroupColumn = new System.Windows.Forms.Button();
            PriceList = new System.Windows.Forms.Button();
            SizeList = new System.Windows.Forms.TabControl();
            PageNumberBox = new System.Windows.Forms.TabPage();
            FinishListView = new BrightIdeasSoftware.ObjectListView();
            PriceColumn = new BrightIdeasSoftware.OLVColumn();
            SizeKeyColumn = new BrightIdeasSoftware.OLVColumn();
            FinishColumn = new BrightIdeasSoftware.OLVColumn();
            StatusLabel = new BrightIdeasSoftware.OLVColumn();
            ErrorProvider = new BrightIdeasSoftware.OLVColumn();
            ValidationTimer = new System.Windows.Forms.GroupBox();
            ConfigSaver = new System.Windows.Forms.TextBox();
            ExportButton = new System.Windows.Forms.TextBox();
            ImportButton = new System.Windows.Forms.TextBox();
            MenuStrip = new System.Windows.Forms.Label();
            ContextMenu = new System.Windows.Forms.Label();
            ToolbarPanel = new System.Windows.Forms.Label();
            FinishNameText = new System.Windows.Forms.ComboBox();
            SplitPanel = new System.Windows.Forms.Label();
            TabControl = new System.Windows.Forms.Button();
            NameColumn = new System.Windows.Forms.TabPage();
            CodeColumn = new System.Windows.Forms.GroupBox();
            FinishNameBox = new System.Windows.Forms.TextBox();
            SaveButton = new System.Windows.Forms.TextBox();
            CancelButton = new System.Windows.Forms.TextBox();
            PriceEditor = new System.Windows.Forms.Label();
            SizeEditor = new System.Windows.Forms.Label();
            PriceGridView = new System.Windows.Forms.Label();
            SizeComboBox = new System.Windows.Forms.ComboBox();
            PriceComboBox = new System.Windows.Forms.Label();
            ImageList = new System.Windows.Forms.Button();
            SizeListView = new BrightIdeasSoftware.ObjectListView();
            SizeColumn = new BrightIdeasSoftware.OLVColumn();
            PriceKeyColumn = new BrightIdeasSoftware.OLVColumn();
            PriceTotalColumn = new BrightIdeasSoftware.OLVColumn();
            TotalLabel = new BrightIdeasSoftware.OLVColumn();
            DiscountBox = new BrightIdeasSoftware.OLVColumn();
            TaxBox = new System.Windows.Forms.GroupBox();
            ToolTipHelper = new System.Windows.Forms.Button();
            ItemComboBox = new System.Windows.Forms.ComboBox();
            ItemListBox = new System.Windows.Forms.Label();
            FilterBox = new System.Windows.Forms.Button();
            SizeList.SuspendLayout();
            PageNumberBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FinishListView).BeginInit();
            ValidationTimer.SuspendLayout();
            NameColumn.SuspendLayout();
            CodeColumn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SizeListView).BeginInit();
            TaxBox.SuspendLayout();
            SuspendLayout();
            // 
            // SizeGroupColumn
            // 
            SizeGroupColumn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            SizeGroupColumn.Location = new System.Drawing.Point(658, 438);
            SizeGroupColumn.Name = Localization.StringTable.GetString(2696);
            SizeGroupColumn.Size = new System.Drawing.Size(130, 49);
            SizeGroupColumn.TabIndex = 3;
            SizeGroupColumn.Text = (string)ToObject(16474);
            SizeGroupColumn.UseVisualStyleBackColor = true;
            SizeGroupColumn.Click += new System.EventHandler(PlainFinishesForm_FormClosing);
            // 
            // PriceList
            // 
            PriceList.Location = new System.Drawing.Point(522, 438);
            PriceList.Name = (string)ToObject(2738);
            PriceList.Size = new System.Drawing.Size(130, 49);
            PriceList.TabIndex = 2;
            PriceList.Text = Localization.StringTable.GetString(16496);
            PriceList.UseVisualStyleBackColor = true;
            PriceList.Click += new System.EventHandler(OnSaveClick);
            // 
            // SizeList
            // 
            SizeList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            SizeList.Controls.Add(PageNumberBox);
            SizeList.Controls.Add(NameColumn);
            SizeList.Location = new System.Drawing.Point(12, 83);
            SizeList.Name = (string)ToObject(18912);
            SizeList.SelectedIndex = 0;
            SizeList.Size = new System.Drawing.Size(776, 349);
            SizeList.TabIndex = 1;
            // 
            // PageNumberBox
            // 
            PageNumberBox.Controls.Add(FinishListView);
            PageNumberBox.Controls.Add(ValidationTimer);
            PageNumberBox.Location = new System.Drawing.Point(4, 22);
            PageNumberBox.Name = (string)ToObject(18926);
            PageNumberBox.Padding = new System.Windows.Forms.Padding(3);
            PageNumberBox.Size = new System.Drawing.Size(768, 323);
            PageNumberBox.TabIndex = 0;
            PageNumberBox.Text = Localization.StringTable.GetString(18948);
            PageNumberBox.UseVisualStyleBackColor = true;
            // 
            // FinishListView
            // 
            FinishListView.AllColumns.Add(PriceColumn);
            FinishListView.AllColumns.Add(SizeKeyColumn);
            FinishListView.AllColumns.Add(FinishColumn);
            FinishListView.AllColumns.Add(StatusLabel);
            FinishListView.AllColumns.Add(ErrorProvider);
            FinishListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            FinishListView.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            FinishListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            PriceColumn,
            FinishColumn,
            StatusLabel,
            ErrorProvider});
            FinishListView.Cursor = System.Windows.Forms.Cursors.Default;
            FinishListView.FullRowSelect = true;
            FinishListView.HideSelection = false;
            FinishListView.Location = new System.Drawing.Point(6, 59);
            FinishListView.Name = (string)ToObject(18966);
            FinishListView.Size = new System.Drawing.Size(758, 258);
            FinishListView.TabIndex = 0;
            FinishListView.UseCellFormatEvents = true;
            FinishListView.UseCompatibleStateImageBehavior = false;
            FinishListView.View = System.Windows.Forms.View.Details;
            FinishListView.CellEditFinished += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditAborted);
            FinishListView.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditStarting);
            FinishListView.CellEditValidating += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditFinishing);
            FinishListView.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(OnFormatCell);
            // 
            // PriceColumn
            // 
            PriceColumn.Groupable = false;
            PriceColumn.IsEditable = false;
            PriceColumn.Sortable = false;
            PriceColumn.Text = "";
            PriceColumn.Width = 30;
            // 
            // SizeKeyColumn
            // 
            SizeKeyColumn.AspectName = (string)ToObject(18988);
            SizeKeyColumn.DisplayIndex = 1;
            SizeKeyColumn.IsEditable = false;
            SizeKeyColumn.IsVisible = false;
            SizeKeyColumn.Text = (string)ToObject(19012);
            SizeKeyColumn.Width = 130;
            // 
            // FinishColumn
            // 
            FinishColumn.AspectName = (string)ToObject(19030);
            FinishColumn.Text = (string)ToObject(19042);
            FinishColumn.Width = 130;
            // 
            // StatusLabel
            // 
            StatusLabel.AspectName = (string)ToObject(19056);
            StatusLabel.Text = (string)ToObject(19064);
            StatusLabel.Width = 130;
            // 
            // ErrorProvider
            // 
            ErrorProvider.AspectName = (string)ToObject(19078);
            ErrorProvider.AspectToStringFormat = (string)ToObject(606);
            ErrorProvider.AutoCompleteEditor = false;
            ErrorProvider.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
            ErrorProvider.Text = (string)ToObject(298);
            ErrorProvider.Width = 130;
            // 
            // ValidationTimer
            // 
            ValidationTimer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ValidationTimer.Controls.Add(ConfigSaver);
            ValidationTimer.Controls.Add(ExportButton);
            ValidationTimer.Controls.Add(ImportButton);
            ValidationTimer.Controls.Add(MenuStrip);
            ValidationTimer.Controls.Add(ContextMenu);
            ValidationTimer.Controls.Add(ToolbarPanel);
            ValidationTimer.Controls.Add(FinishNameText);
            ValidationTimer.Controls.Add(SplitPanel);
            ValidationTimer.Controls.Add(TabControl);
            ValidationTimer.Location = new System.Drawing.Point(6, 6);
            ValidationTimer.Name = (string)ToObject(19092);
            ValidationTimer.Size = new System.Drawing.Size(758, 47);
            ValidationTimer.TabIndex = 9;
            ValidationTimer.TabStop = false;
            // 
            // ConfigSaver
            // 
            ConfigSaver.Location = new System.Drawing.Point(450, 16);
            ConfigSaver.Name = Localization.StringTable.GetString(19114);
            ConfigSaver.Size = new System.Drawing.Size(60, 20);
            ConfigSaver.TabIndex = 3;
            ConfigSaver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterCurrencyKeyPress);
            // 
            // ExportButton
            // 
            ExportButton.Location = new System.Drawing.Point(341, 16);
            ExportButton.Name = (string)ToObject(19146);
            ExportButton.Size = new System.Drawing.Size(60, 20);
            ExportButton.TabIndex = 2;
            ExportButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterDigitsKeyPress);
            // 
            // ImportButton
            // 
            ImportButton.Location = new System.Drawing.Point(234, 16);
            ImportButton.Name = (string)ToObject(19172);
            ImportButton.Size = new System.Drawing.Size(60, 20);
            ImportButton.TabIndex = 1;
            ImportButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterDigitsKeyPress);
            // 
            // MenuStrip
            // 
            MenuStrip.AutoSize = true;
            MenuStrip.Location = new System.Drawing.Point(407, 20);
            MenuStrip.Name = (string)ToObject(402);
            MenuStrip.Size = new System.Drawing.Size(37, 13);
            MenuStrip.TabIndex = 6;
            MenuStrip.Text = Localization.StringTable.GetString(298);
            // 
            // ContextMenu
            // 
            ContextMenu.AutoSize = true;
            ContextMenu.Location = new System.Drawing.Point(300, 20);
            ContextMenu.Name = (string)ToObject(376);
            ContextMenu.Size = new System.Drawing.Size(35, 13);
            ContextMenu.TabIndex = 5;
            ContextMenu.Text = Localization.StringTable.GetString(19064);
            // 
            // ToolbarPanel
            // 
            ToolbarPanel.AutoSize = true;
            ToolbarPanel.Location = new System.Drawing.Point(190, 20);
            ToolbarPanel.Name = Localization.StringTable.GetString(346);
            ToolbarPanel.Size = new System.Drawing.Size(38, 13);
            ToolbarPanel.TabIndex = 4;
            ToolbarPanel.Text = (string)ToObject(19042);
            // 
            // FinishNameText
            // 
            FinishNameText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            FinishNameText.FormattingEnabled = true;
            FinishNameText.Location = new System.Drawing.Point(62, 16);
            FinishNameText.Name = (string)ToObject(19202);
            FinishNameText.Size = new System.Drawing.Size(122, 21);
            FinishNameText.TabIndex = 0;
            // 
            // SplitPanel
            // 
            SplitPanel.AutoSize = true;
            SplitPanel.Location = new System.Drawing.Point(6, 20);
            SplitPanel.Name = (string)ToObject(330);
            SplitPanel.Size = new System.Drawing.Size(50, 13);
            SplitPanel.TabIndex = 2;
            SplitPanel.Text = Localization.StringTable.GetString(19012);
            // 
            // TabControl
            // 
            TabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            TabControl.Location = new System.Drawing.Point(675, 15);
            TabControl.Name = Localization.StringTable.GetString(19238);
            TabControl.Size = new System.Drawing.Size(75, 23);
            TabControl.TabIndex = 4;
            TabControl.Text = (string)ToObject(4534);
            TabControl.UseVisualStyleBackColor = true;
            TabControl.Click += new System.EventHandler(SaveFinish);
            // 
            // NameColumn
            // 
            NameColumn.Controls.Add(CodeColumn);
            NameColumn.Controls.Add(SizeListView);
            NameColumn.Location = new System.Drawing.Point(4, 22);
            NameColumn.Name = Localization.StringTable.GetString(19264);
            NameColumn.Padding = new System.Windows.Forms.Padding(3);
            NameColumn.Size = new System.Drawing.Size(768, 323);
            NameColumn.TabIndex = 1;
            NameColumn.Text = (string)ToObject(19284);
            NameColumn.UseVisualStyleBackColor = true;
            // 
            // CodeColumn
            // 
            CodeColumn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CodeColumn.Controls.Add(FinishNameBox);
            CodeColumn.Controls.Add(SaveButton);
            CodeColumn.Controls.Add(CancelButton);
            CodeColumn.Controls.Add(PriceEditor);
            CodeColumn.Controls.Add(SizeEditor);
            CodeColumn.Controls.Add(PriceGridView);
            CodeColumn.Controls.Add(SizeComboBox);
            CodeColumn.Controls.Add(PriceComboBox);
            CodeColumn.Controls.Add(ImageList);
            CodeColumn.Location = new System.Drawing.Point(6, 6);
            CodeColumn.Name = Localization.StringTable.GetString(2002);
            CodeColumn.Size = new System.Drawing.Size(758, 47);
            CodeColumn.TabIndex = 8;
            CodeColumn.TabStop = false;
            // 
            // FinishNameBox
            // 
            FinishNameBox.Location = new System.Drawing.Point(459, 17);
            FinishNameBox.Name = (string)ToObject(19328);
            FinishNameBox.Size = new System.Drawing.Size(137, 20);
            FinishNameBox.TabIndex = 3;
            // 
            // SaveButton
            // 
            SaveButton.Location = new System.Drawing.Point(341, 16);
            SaveButton.Name = (string)ToObject(19356);
            SaveButton.Size = new System.Drawing.Size(60, 20);
            SaveButton.TabIndex = 2;
            SaveButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterDigitsKeyPress);
            // 
            // CancelButton
            // 
            CancelButton.Location = new System.Drawing.Point(234, 16);
            CancelButton.Name = (string)ToObject(19380);
            CancelButton.Size = new System.Drawing.Size(60, 20);
            CancelButton.TabIndex = 1;
            CancelButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterDigitsKeyPress);
            // 
            // PriceEditor
            // 
            PriceEditor.AutoSize = true;
            PriceEditor.Location = new System.Drawing.Point(407, 20);
            PriceEditor.Name = (string)ToObject(282);
            PriceEditor.Size = new System.Drawing.Size(46, 13);
            PriceEditor.TabIndex = 6;
            PriceEditor.Text = (string)ToObject(19408);
            // 
            // SizeEditor
            // 
            SizeEditor.AutoSize = true;
            SizeEditor.Location = new System.Drawing.Point(300, 20);
            SizeEditor.Name = (string)ToObject(11196);
            SizeEditor.Size = new System.Drawing.Size(35, 13);
            SizeEditor.TabIndex = 5;
            SizeEditor.Text = Localization.StringTable.GetString(19064);
            // 
            // PriceGridView
            // 
            PriceGridView.AutoSize = true;
            PriceGridView.Location = new System.Drawing.Point(190, 20);
            PriceGridView.Name = (string)ToObject(10768);
            PriceGridView.Size = new System.Drawing.Size(38, 13);
            PriceGridView.TabIndex = 4;
            PriceGridView.Text = Localization.StringTable.GetString(19042);
            // 
            // SizeComboBox
            // 
            SizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            SizeComboBox.FormattingEnabled = true;
            SizeComboBox.Location = new System.Drawing.Point(62, 16);
            SizeComboBox.Name = (string)ToObject(19424);
            SizeComboBox.Size = new System.Drawing.Size(122, 21);
            SizeComboBox.TabIndex = 0;
            // 
            // PriceComboBox
            // 
            PriceComboBox.AutoSize = true;
            PriceComboBox.Location = new System.Drawing.Point(6, 20);
            PriceComboBox.Name = (string)ToObject(2804);
            PriceComboBox.Size = new System.Drawing.Size(50, 13);
            PriceComboBox.TabIndex = 2;
            PriceComboBox.Text = (string)ToObject(19012);
            // 
            // ImageList
            // 
            ImageList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ImageList.Location = new System.Drawing.Point(675, 15);
            ImageList.Name = (string)ToObject(19458);
            ImageList.Size = new System.Drawing.Size(75, 23);
            ImageList.TabIndex = 5;
            ImageList.Text = (string)ToObject(4534);
            ImageList.UseVisualStyleBackColor = true;
            ImageList.Click += new System.EventHandler(SaveFinishSizes);
            // 
            // SizeListView
            // 
            SizeListView.AllColumns.Add(SizeColumn);
            SizeListView.AllColumns.Add(PriceKeyColumn);
            SizeListView.AllColumns.Add(PriceTotalColumn);
            SizeListView.AllColumns.Add(TotalLabel);
            SizeListView.AllColumns.Add(DiscountBox);
            SizeListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            SizeListView.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            SizeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            SizeColumn,
            PriceTotalColumn,
            TotalLabel,
            DiscountBox});
            SizeListView.Cursor = System.Windows.Forms.Cursors.Default;
            SizeListView.FullRowSelect = true;
            SizeListView.HideSelection = false;
            SizeListView.Location = new System.Drawing.Point(6, 59);
            SizeListView.Name = (string)ToObject(19482);
            SizeListView.Size = new System.Drawing.Size(758, 258);
            SizeListView.TabIndex = 9;
            SizeListView.UseCellFormatEvents = true;
            SizeListView.UseCompatibleStateImageBehavior = false;
            SizeListView.View = System.Windows.Forms.View.Details;
            SizeListView.CellEditFinished += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditAborted);
            SizeListView.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditStarting);
            SizeListView.CellEditValidating += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditFinishing);
            SizeListView.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(OnFormatCell);
            // 
            // SizeColumn
            // 
            SizeColumn.Groupable = false;
            SizeColumn.IsEditable = false;
            SizeColumn.Sortable = false;
            SizeColumn.Text = "";
            SizeColumn.Width = 30;
            // 
            // PriceKeyColumn
            // 
            PriceKeyColumn.AspectName = (string)ToObject(18988);
            PriceKeyColumn.DisplayIndex = 1;
            PriceKeyColumn.IsEditable = false;
            PriceKeyColumn.IsVisible = false;
            PriceKeyColumn.Text = (string)ToObject(19012);
            PriceKeyColumn.Width = 130;
            // 
            // PriceTotalColumn
            // 
            PriceTotalColumn.AspectName = (string)ToObject(19030);
            PriceTotalColumn.Text = Localization.StringTable.GetString(19042);
            PriceTotalColumn.Width = 130;
            // 
            // TotalLabel
            // 
            TotalLabel.AspectName = (string)ToObject(19056);
            TotalLabel.Text = (string)ToObject(19064);
            TotalLabel.Width = 130;
            // 
            // DiscountBox
            // 
            DiscountBox.AspectName = Localization.StringTable.GetString(19502);
            DiscountBox.AspectToStringFormat = "";
            DiscountBox.Text = Localization.StringTable.GetString(19408);
            DiscountBox.Width = 130;
            // 
            // TaxBox
            // 
            TaxBox.Controls.Add(ToolTipHelper);
            TaxBox.Controls.Add(ItemComboBox);
            TaxBox.Controls.Add(ItemListBox);
            TaxBox.Controls.Add(FilterBox);
            TaxBox.Location = new System.Drawing.Point(12, 12);
            TaxBox.Name = (string)ToObject(86);
            TaxBox.Size = new System.Drawing.Size(776, 58);
            TaxBox.TabIndex = 0;
            TaxBox.TabStop = false;
            // 
            // ToolTipHelper
            // 
            ToolTipHelper.Location = new System.Drawing.Point(614, 19);
            ToolTipHelper.Name = (string)ToObject(11094);
            ToolTipHelper.Size = new System.Drawing.Size(75, 23);
            ToolTipHelper.TabIndex = 1;
            ToolTipHelper.Text = (string)ToObject(4534);
            ToolTipHelper.UseVisualStyleBackColor = true;
            ToolTipHelper.Click += new System.EventHandler(OnSaveClicked);
            // 
            // ItemComboBox
            // 
            ItemComboBox.FormattingEnabled = true;
            ItemComboBox.Location = new System.Drawing.Point(105, 21);
            ItemComboBox.Name = (string)ToObject(19544);
            ItemComboBox.Size = new System.Drawing.Size(180, 21);
            ItemComboBox.TabIndex = 0;
            // 
            // ItemListBox
            // 
            ItemListBox.AutoSize = true;
            ItemListBox.Location = new System.Drawing.Point(6, 24);
            ItemListBox.Name = (string)ToObject(314);
            ItemListBox.Size = new System.Drawing.Size(90, 13);
            ItemListBox.TabIndex = 2;
            ItemListBox.Text = (string)ToObject(19574);
            // 
            // FilterBox
            // 
            FilterBox.Location = new System.Drawing.Point(695, 19);
            FilterBox.Name = Localization.StringTable.GetString(19606);
            FilterBox.Size = new System.Drawing.Size(75, 23);
            FilterBox.TabIndex = 2;
            FilterBox.Text = Localization.StringTable.GetString(19628);
            FilterBox.UseVisualStyleBackColor = true;
            FilterBox.Click += new System.EventHandler(OnFormLoad);
            // 
            // ColumnEditorForm
            // 
            AcceptButton = PriceList;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = SizeGroupColumn;
            ClientSize = new System.Drawing.Size(800, 499);
            Controls.Add(TaxBox);
            Controls.Add(SizeList);
            Controls.Add(SizeGroupColumn);
            Controls.Add(PriceList);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = (string)ToObject(19652);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = (string)ToObject(19692);
            Load += new System.EventHandler(OnSettingsLoad);
            SizeList.ResumeLayout(false);
            PageNumberBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)FinishListView).EndInit();
            ValidationTimer.ResumeLayout(false);
            ValidationTimer.PerformLayout();
            NameColumn.ResumeLayout(false);
            CodeColumn.ResumeLayout(false);
            CodeColumn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)SizeListView).EndInit();
            TaxBox.ResumeLayout(false);
            TaxBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
