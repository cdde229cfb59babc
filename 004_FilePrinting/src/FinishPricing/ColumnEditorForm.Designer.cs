namespace FinishPricing
{
    internal partial class ColumnEditorForm : System.Windows.Forms.Form
    {
        private void InitializeControls()
        {
            closeButton = new System.Windows.Forms.Button();
            saveButton = new System.Windows.Forms.Button();
            finishTabs = new System.Windows.Forms.TabControl();
            pricesTab = new System.Windows.Forms.TabPage();
            pricesListView = new BrightIdeasSoftware.ObjectListView();
            pricesDeleteColumn = new BrightIdeasSoftware.OLVColumn();
            pricesFinishColumn = new BrightIdeasSoftware.OLVColumn();
            pricesFromColumn = new BrightIdeasSoftware.OLVColumn();
            pricesToColumn = new BrightIdeasSoftware.OLVColumn();
            pricesPriceColumn = new BrightIdeasSoftware.OLVColumn();
            priceInputGroup = new System.Windows.Forms.GroupBox();
            priceBox = new System.Windows.Forms.TextBox();
            priceToBox = new System.Windows.Forms.TextBox();
            priceFromBox = new System.Windows.Forms.TextBox();
            priceLabel = new System.Windows.Forms.Label();
            priceToLabel = new System.Windows.Forms.Label();
            priceFromLabel = new System.Windows.Forms.Label();
            priceFinishComboBox = new System.Windows.Forms.ComboBox();
            priceFinishLabel = new System.Windows.Forms.Label();
            addPriceButton = new System.Windows.Forms.Button();
            sizesTab = new System.Windows.Forms.TabPage();
            sizeInputGroup = new System.Windows.Forms.GroupBox();
            suggestedSizeBox = new System.Windows.Forms.TextBox();
            sizeToBox = new System.Windows.Forms.TextBox();
            sizeFromBox = new System.Windows.Forms.TextBox();
            suggestedSizeLabel = new System.Windows.Forms.Label();
            sizeToLabel = new System.Windows.Forms.Label();
            sizeFromLabel = new System.Windows.Forms.Label();
            sizeFinishComboBox = new System.Windows.Forms.ComboBox();
            sizeFinishLabel = new System.Windows.Forms.Label();
            addSizeButton = new System.Windows.Forms.Button();
            sizesListView = new BrightIdeasSoftware.ObjectListView();
            sizesDeleteColumn = new BrightIdeasSoftware.OLVColumn();
            sizesFinishColumn = new BrightIdeasSoftware.OLVColumn();
            sizesFromColumn = new BrightIdeasSoftware.OLVColumn();
            sizesToColumn = new BrightIdeasSoftware.OLVColumn();
            sizesSuggestedSizeColumn = new BrightIdeasSoftware.OLVColumn();
            finishNameGroup = new System.Windows.Forms.GroupBox();
            addFinishNameButton = new System.Windows.Forms.Button();
            finishNameComboBox = new System.Windows.Forms.ComboBox();
            finishNameLabel = new System.Windows.Forms.Label();
            renameFinishButton = new System.Windows.Forms.Button();
            finishTabs.SuspendLayout();
            pricesTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pricesListView).BeginInit();
            priceInputGroup.SuspendLayout();
            sizesTab.SuspendLayout();
            sizeInputGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sizesListView).BeginInit();
            finishNameGroup.SuspendLayout();
            SuspendLayout();
            // 
            // closeButton
            // 
            closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            closeButton.Location = new System.Drawing.Point(658, 438);
            closeButton.Name = Localization.StringTable.GetString(2696);
            closeButton.Size = new System.Drawing.Size(130, 49);
            closeButton.TabIndex = 3;
            closeButton.Text = (string)ToObject(16474);
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new System.EventHandler(OnCloseClick);
            // 
            // saveButton
            // 
            saveButton.Location = new System.Drawing.Point(522, 438);
            saveButton.Name = (string)ToObject(2738);
            saveButton.Size = new System.Drawing.Size(130, 49);
            saveButton.TabIndex = 2;
            saveButton.Text = Localization.StringTable.GetString(16496);
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += new System.EventHandler(OnSaveClick);
            // 
            // finishTabs
            // 
            finishTabs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            finishTabs.Controls.Add(pricesTab);
            finishTabs.Controls.Add(sizesTab);
            finishTabs.Location = new System.Drawing.Point(12, 83);
            finishTabs.Name = (string)ToObject(18912);
            finishTabs.SelectedIndex = 0;
            finishTabs.Size = new System.Drawing.Size(776, 349);
            finishTabs.TabIndex = 1;
            // 
            // pricesTab
            // 
            pricesTab.Controls.Add(pricesListView);
            pricesTab.Controls.Add(priceInputGroup);
            pricesTab.Location = new System.Drawing.Point(4, 22);
            pricesTab.Name = (string)ToObject(18926);
            pricesTab.Padding = new System.Windows.Forms.Padding(3);
            pricesTab.Size = new System.Drawing.Size(768, 323);
            pricesTab.TabIndex = 0;
            pricesTab.Text = Localization.StringTable.GetString(18948);
            pricesTab.UseVisualStyleBackColor = true;
            // 
            // pricesListView
            // 
            pricesListView.AllColumns.Add(pricesDeleteColumn);
            pricesListView.AllColumns.Add(pricesFinishColumn);
            pricesListView.AllColumns.Add(pricesFromColumn);
            pricesListView.AllColumns.Add(pricesToColumn);
            pricesListView.AllColumns.Add(pricesPriceColumn);
            pricesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pricesListView.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            pricesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            pricesDeleteColumn,
            pricesFromColumn,
            pricesToColumn,
            pricesPriceColumn});
            pricesListView.Cursor = System.Windows.Forms.Cursors.Default;
            pricesListView.FullRowSelect = true;
            pricesListView.HideSelection = false;
            pricesListView.Location = new System.Drawing.Point(6, 59);
            pricesListView.Name = (string)ToObject(18966);
            pricesListView.Size = new System.Drawing.Size(758, 258);
            pricesListView.TabIndex = 0;
            pricesListView.UseCellFormatEvents = true;
            pricesListView.UseCompatibleStateImageBehavior = false;
            pricesListView.View = System.Windows.Forms.View.Details;
            pricesListView.CellEditFinished += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditAborted);
            pricesListView.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditStarting);
            pricesListView.CellEditValidating += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditFinishing);
            pricesListView.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(OnFormatCell);
            // 
            // pricesDeleteColumn
            // 
            pricesDeleteColumn.Groupable = false;
            pricesDeleteColumn.IsEditable = false;
            pricesDeleteColumn.Sortable = false;
            pricesDeleteColumn.Text = "";
            pricesDeleteColumn.Width = 30;
            // 
            // pricesFinishColumn
            // 
            pricesFinishColumn.AspectName = (string)ToObject(18988);
            pricesFinishColumn.DisplayIndex = 1;
            pricesFinishColumn.IsEditable = false;
            pricesFinishColumn.IsVisible = false;
            pricesFinishColumn.Text = (string)ToObject(19012);
            pricesFinishColumn.Width = 130;
            // 
            // pricesFromColumn
            // 
            pricesFromColumn.AspectName = (string)ToObject(19030);
            pricesFromColumn.Text = (string)ToObject(19042);
            pricesFromColumn.Width = 130;
            // 
            // pricesToColumn
            // 
            pricesToColumn.AspectName = (string)ToObject(19056);
            pricesToColumn.Text = (string)ToObject(19064);
            pricesToColumn.Width = 130;
            // 
            // pricesPriceColumn
            // 
            pricesPriceColumn.AspectName = (string)ToObject(19078);
            pricesPriceColumn.AspectToStringFormat = (string)ToObject(606);
            pricesPriceColumn.AutoCompleteEditor = false;
            pricesPriceColumn.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
            pricesPriceColumn.Text = (string)ToObject(298);
            pricesPriceColumn.Width = 130;
            // 
            // priceInputGroup
            // 
            priceInputGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            priceInputGroup.Controls.Add(priceBox);
            priceInputGroup.Controls.Add(priceToBox);
            priceInputGroup.Controls.Add(priceFromBox);
            priceInputGroup.Controls.Add(priceLabel);
            priceInputGroup.Controls.Add(priceToLabel);
            priceInputGroup.Controls.Add(priceFromLabel);
            priceInputGroup.Controls.Add(priceFinishComboBox);
            priceInputGroup.Controls.Add(priceFinishLabel);
            priceInputGroup.Controls.Add(addPriceButton);
            priceInputGroup.Location = new System.Drawing.Point(6, 6);
            priceInputGroup.Name = (string)ToObject(19092);
            priceInputGroup.Size = new System.Drawing.Size(758, 47);
            priceInputGroup.TabIndex = 9;
            priceInputGroup.TabStop = false;
            // 
            // priceBox
            // 
            priceBox.Location = new System.Drawing.Point(450, 16);
            priceBox.Name = Localization.StringTable.GetString(19114);
            priceBox.Size = new System.Drawing.Size(60, 20);
            priceBox.TabIndex = 3;
            priceBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterCurrencyKeyPress);
            // 
            // priceToBox
            // 
            priceToBox.Location = new System.Drawing.Point(341, 16);
            priceToBox.Name = (string)ToObject(19146);
            priceToBox.Size = new System.Drawing.Size(60, 20);
            priceToBox.TabIndex = 2;
            priceToBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterDigitsKeyPress);
            // 
            // priceFromBox
            // 
            priceFromBox.Location = new System.Drawing.Point(234, 16);
            priceFromBox.Name = (string)ToObject(19172);
            priceFromBox.Size = new System.Drawing.Size(60, 20);
            priceFromBox.TabIndex = 1;
            priceFromBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterDigitsKeyPress);
            // 
            // priceLabel
            // 
            priceLabel.AutoSize = true;
            priceLabel.Location = new System.Drawing.Point(407, 20);
            priceLabel.Name = (string)ToObject(402);
            priceLabel.Size = new System.Drawing.Size(37, 13);
            priceLabel.TabIndex = 6;
            priceLabel.Text = Localization.StringTable.GetString(298);
            // 
            // priceToLabel
            // 
            priceToLabel.AutoSize = true;
            priceToLabel.Location = new System.Drawing.Point(300, 20);
            priceToLabel.Name = (string)ToObject(376);
            priceToLabel.Size = new System.Drawing.Size(35, 13);
            priceToLabel.TabIndex = 5;
            priceToLabel.Text = Localization.StringTable.GetString(19064);
            // 
            // priceFromLabel
            // 
            priceFromLabel.AutoSize = true;
            priceFromLabel.Location = new System.Drawing.Point(190, 20);
            priceFromLabel.Name = Localization.StringTable.GetString(346);
            priceFromLabel.Size = new System.Drawing.Size(38, 13);
            priceFromLabel.TabIndex = 4;
            priceFromLabel.Text = (string)ToObject(19042);
            // 
            // priceFinishComboBox
            // 
            priceFinishComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            priceFinishComboBox.FormattingEnabled = true;
            priceFinishComboBox.Location = new System.Drawing.Point(62, 16);
            priceFinishComboBox.Name = (string)ToObject(19202);
            priceFinishComboBox.Size = new System.Drawing.Size(122, 21);
            priceFinishComboBox.TabIndex = 0;
            // 
            // priceFinishLabel
            // 
            priceFinishLabel.AutoSize = true;
            priceFinishLabel.Location = new System.Drawing.Point(6, 20);
            priceFinishLabel.Name = (string)ToObject(330);
            priceFinishLabel.Size = new System.Drawing.Size(50, 13);
            priceFinishLabel.TabIndex = 2;
            priceFinishLabel.Text = Localization.StringTable.GetString(19012);
            // 
            // addPriceButton
            // 
            addPriceButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            addPriceButton.Location = new System.Drawing.Point(675, 15);
            addPriceButton.Name = Localization.StringTable.GetString(19238);
            addPriceButton.Size = new System.Drawing.Size(75, 23);
            addPriceButton.TabIndex = 4;
            addPriceButton.Text = (string)ToObject(4534);
            addPriceButton.UseVisualStyleBackColor = true;
            addPriceButton.Click += new System.EventHandler(AddPrice);
            // 
            // sizesTab
            // 
            sizesTab.Controls.Add(sizeInputGroup);
            sizesTab.Controls.Add(sizesListView);
            sizesTab.Location = new System.Drawing.Point(4, 22);
            sizesTab.Name = Localization.StringTable.GetString(19264);
            sizesTab.Padding = new System.Windows.Forms.Padding(3);
            sizesTab.Size = new System.Drawing.Size(768, 323);
            sizesTab.TabIndex = 1;
            sizesTab.Text = (string)ToObject(19284);
            sizesTab.UseVisualStyleBackColor = true;
            // 
            // sizeInputGroup
            // 
            sizeInputGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            sizeInputGroup.Controls.Add(suggestedSizeBox);
            sizeInputGroup.Controls.Add(sizeToBox);
            sizeInputGroup.Controls.Add(sizeFromBox);
            sizeInputGroup.Controls.Add(suggestedSizeLabel);
            sizeInputGroup.Controls.Add(sizeToLabel);
            sizeInputGroup.Controls.Add(sizeFromLabel);
            sizeInputGroup.Controls.Add(sizeFinishComboBox);
            sizeInputGroup.Controls.Add(sizeFinishLabel);
            sizeInputGroup.Controls.Add(addSizeButton);
            sizeInputGroup.Location = new System.Drawing.Point(6, 6);
            sizeInputGroup.Name = Localization.StringTable.GetString(2002);
            sizeInputGroup.Size = new System.Drawing.Size(758, 47);
            sizeInputGroup.TabIndex = 8;
            sizeInputGroup.TabStop = false;
            // 
            // suggestedSizeBox
            // 
            suggestedSizeBox.Location = new System.Drawing.Point(459, 17);
            suggestedSizeBox.Name = (string)ToObject(19328);
            suggestedSizeBox.Size = new System.Drawing.Size(137, 20);
            suggestedSizeBox.TabIndex = 3;
            // 
            // sizeToBox
            // 
            sizeToBox.Location = new System.Drawing.Point(341, 16);
            sizeToBox.Name = (string)ToObject(19356);
            sizeToBox.Size = new System.Drawing.Size(60, 20);
            sizeToBox.TabIndex = 2;
            sizeToBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterDigitsKeyPress);
            // 
            // sizeFromBox
            // 
            sizeFromBox.Location = new System.Drawing.Point(234, 16);
            sizeFromBox.Name = (string)ToObject(19380);
            sizeFromBox.Size = new System.Drawing.Size(60, 20);
            sizeFromBox.TabIndex = 1;
            sizeFromBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FilterDigitsKeyPress);
            // 
            // suggestedSizeLabel
            // 
            suggestedSizeLabel.AutoSize = true;
            suggestedSizeLabel.Location = new System.Drawing.Point(407, 20);
            suggestedSizeLabel.Name = (string)ToObject(282);
            suggestedSizeLabel.Size = new System.Drawing.Size(46, 13);
            suggestedSizeLabel.TabIndex = 6;
            suggestedSizeLabel.Text = (string)ToObject(19408);
            // 
            // sizeToLabel
            // 
            sizeToLabel.AutoSize = true;
            sizeToLabel.Location = new System.Drawing.Point(300, 20);
            sizeToLabel.Name = (string)ToObject(11196);
            sizeToLabel.Size = new System.Drawing.Size(35, 13);
            sizeToLabel.TabIndex = 5;
            sizeToLabel.Text = Localization.StringTable.GetString(19064);
            // 
            // sizeFromLabel
            // 
            sizeFromLabel.AutoSize = true;
            sizeFromLabel.Location = new System.Drawing.Point(190, 20);
            sizeFromLabel.Name = (string)ToObject(10768);
            sizeFromLabel.Size = new System.Drawing.Size(38, 13);
            sizeFromLabel.TabIndex = 4;
            sizeFromLabel.Text = Localization.StringTable.GetString(19042);
            // 
            // sizeFinishComboBox
            // 
            sizeFinishComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sizeFinishComboBox.FormattingEnabled = true;
            sizeFinishComboBox.Location = new System.Drawing.Point(62, 16);
            sizeFinishComboBox.Name = (string)ToObject(19424);
            sizeFinishComboBox.Size = new System.Drawing.Size(122, 21);
            sizeFinishComboBox.TabIndex = 0;
            // 
            // sizeFinishLabel
            // 
            sizeFinishLabel.AutoSize = true;
            sizeFinishLabel.Location = new System.Drawing.Point(6, 20);
            sizeFinishLabel.Name = (string)ToObject(2804);
            sizeFinishLabel.Size = new System.Drawing.Size(50, 13);
            sizeFinishLabel.TabIndex = 2;
            sizeFinishLabel.Text = (string)ToObject(19012);
            // 
            // addSizeButton
            // 
            addSizeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            addSizeButton.Location = new System.Drawing.Point(675, 15);
            addSizeButton.Name = (string)ToObject(19458);
            addSizeButton.Size = new System.Drawing.Size(75, 23);
            addSizeButton.TabIndex = 5;
            addSizeButton.Text = (string)ToObject(4534);
            addSizeButton.UseVisualStyleBackColor = true;
            addSizeButton.Click += new System.EventHandler(AddSize);
            // 
            // sizesListView
            // 
            sizesListView.AllColumns.Add(sizesDeleteColumn);
            sizesListView.AllColumns.Add(sizesFinishColumn);
            sizesListView.AllColumns.Add(sizesFromColumn);
            sizesListView.AllColumns.Add(sizesToColumn);
            sizesListView.AllColumns.Add(sizesSuggestedSizeColumn);
            sizesListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            sizesListView.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            sizesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            sizesDeleteColumn,
            sizesFromColumn,
            sizesToColumn,
            sizesSuggestedSizeColumn});
            sizesListView.Cursor = System.Windows.Forms.Cursors.Default;
            sizesListView.FullRowSelect = true;
            sizesListView.HideSelection = false;
            sizesListView.Location = new System.Drawing.Point(6, 59);
            sizesListView.Name = (string)ToObject(19482);
            sizesListView.Size = new System.Drawing.Size(758, 258);
            sizesListView.TabIndex = 9;
            sizesListView.UseCellFormatEvents = true;
            sizesListView.UseCompatibleStateImageBehavior = false;
            sizesListView.View = System.Windows.Forms.View.Details;
            sizesListView.CellEditFinished += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditAborted);
            sizesListView.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditStarting);
            sizesListView.CellEditValidating += new BrightIdeasSoftware.CellEditEventHandler(OnCellEditFinishing);
            sizesListView.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(OnFormatCell);
            // 
            // sizesDeleteColumn
            // 
            sizesDeleteColumn.Groupable = false;
            sizesDeleteColumn.IsEditable = false;
            sizesDeleteColumn.Sortable = false;
            sizesDeleteColumn.Text = "";
            sizesDeleteColumn.Width = 30;
            // 
            // sizesFinishColumn
            // 
            sizesFinishColumn.AspectName = (string)ToObject(18988);
            sizesFinishColumn.DisplayIndex = 1;
            sizesFinishColumn.IsEditable = false;
            sizesFinishColumn.IsVisible = false;
            sizesFinishColumn.Text = (string)ToObject(19012);
            sizesFinishColumn.Width = 130;
            // 
            // sizesFromColumn
            // 
            sizesFromColumn.AspectName = (string)ToObject(19030);
            sizesFromColumn.Text = Localization.StringTable.GetString(19042);
            sizesFromColumn.Width = 130;
            // 
            // sizesToColumn
            // 
            sizesToColumn.AspectName = (string)ToObject(19056);
            sizesToColumn.Text = (string)ToObject(19064);
            sizesToColumn.Width = 130;
            // 
            // sizesSuggestedSizeColumn
            // 
            sizesSuggestedSizeColumn.AspectName = Localization.StringTable.GetString(19502);
            sizesSuggestedSizeColumn.AspectToStringFormat = "";
            sizesSuggestedSizeColumn.Text = Localization.StringTable.GetString(19408);
            sizesSuggestedSizeColumn.Width = 130;
            // 
            // finishNameGroup
            // 
            finishNameGroup.Controls.Add(addFinishNameButton);
            finishNameGroup.Controls.Add(finishNameComboBox);
            finishNameGroup.Controls.Add(finishNameLabel);
            finishNameGroup.Controls.Add(renameFinishButton);
            finishNameGroup.Location = new System.Drawing.Point(12, 12);
            finishNameGroup.Name = (string)ToObject(86);
            finishNameGroup.Size = new System.Drawing.Size(776, 58);
            finishNameGroup.TabIndex = 0;
            finishNameGroup.TabStop = false;
            // 
            // addFinishNameButton
            // 
            addFinishNameButton.Location = new System.Drawing.Point(614, 19);
            addFinishNameButton.Name = (string)ToObject(11094);
            addFinishNameButton.Size = new System.Drawing.Size(75, 23);
            addFinishNameButton.TabIndex = 1;
            addFinishNameButton.Text = (string)ToObject(4534);
            addFinishNameButton.UseVisualStyleBackColor = true;
            addFinishNameButton.Click += new System.EventHandler(OnAddFinishNameClick);
            // 
            // finishNameComboBox
            // 
            finishNameComboBox.FormattingEnabled = true;
            finishNameComboBox.Location = new System.Drawing.Point(105, 21);
            finishNameComboBox.Name = (string)ToObject(19544);
            finishNameComboBox.Size = new System.Drawing.Size(180, 21);
            finishNameComboBox.TabIndex = 0;
            // 
            // finishNameLabel
            // 
            finishNameLabel.AutoSize = true;
            finishNameLabel.Location = new System.Drawing.Point(6, 24);
            finishNameLabel.Name = (string)ToObject(314);
            finishNameLabel.Size = new System.Drawing.Size(90, 13);
            finishNameLabel.TabIndex = 2;
            finishNameLabel.Text = (string)ToObject(19574);
            // 
            // renameFinishButton
            // 
            renameFinishButton.Location = new System.Drawing.Point(695, 19);
            renameFinishButton.Name = Localization.StringTable.GetString(19606);
            renameFinishButton.Size = new System.Drawing.Size(75, 23);
            renameFinishButton.TabIndex = 2;
            renameFinishButton.Text = Localization.StringTable.GetString(19628);
            renameFinishButton.UseVisualStyleBackColor = true;
            renameFinishButton.Click += new System.EventHandler(OnRenameFinishClick);
            // 
            // ColumnEditorForm
            // 
            AcceptButton = saveButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = closeButton;
            ClientSize = new System.Drawing.Size(800, 499);
            Controls.Add(finishNameGroup);
            Controls.Add(finishTabs);
            Controls.Add(closeButton);
            Controls.Add(saveButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = (string)ToObject(19652);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = (string)ToObject(19692);
            Load += new System.EventHandler(OnSettingsLoad);
            finishTabs.ResumeLayout(false);
            pricesTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pricesListView).EndInit();
            priceInputGroup.ResumeLayout(false);
            priceInputGroup.PerformLayout();
            sizesTab.ResumeLayout(false);
            sizeInputGroup.ResumeLayout(false);
            sizeInputGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)sizesListView).EndInit();
            finishNameGroup.ResumeLayout(false);
            finishNameGroup.PerformLayout();
            ResumeLayout(false);
        }
    }
}
