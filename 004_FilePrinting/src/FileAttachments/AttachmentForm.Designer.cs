using System.Windows.Forms;

namespace FileAttachments
{
    partial class AttachmentForm
    {
        #region Private Instance Fields

        private System.ComponentModel.IContainer components = null;

        private GroupBox ExtensionsGroup;
        private Panel ExtensionButtonsPanel;
        private Button DeSelectButton;
        private Button SelectButton;
        private Panel SelectedExtensionsPanel;
        private Label SelectedExtensionsLabel;
        private ListBox SelectedExtensionsListBox;
        private Panel AvailableExtensionsPanel;
        private Label AvailableExtensionsLabel;
        private ListBox AvailableExtensionsListBox;
        private Button CancelDialogButton;
        private Button OkButton;
        private GroupBox GroupExtension;
        private Panel CustomButtonsPanel;
        private Button RemoveCustomButton;
        private Button AddCustomButton;
        private Panel CustomExtensionsPanel;
        private ListBox CustomExtensionsListBox;
        private Panel NewExtensionPanel;
        private Label NewExtensionLabel;
        private TextBox NewExtensionTextBox;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.ExtensionsGroup = new System.Windows.Forms.GroupBox();
            this.ExtensionButtonsPanel = new System.Windows.Forms.Panel();
            this.DeSelectButton = new System.Windows.Forms.Button();
            this.SelectButton = new System.Windows.Forms.Button();
            this.SelectedExtensionsPanel = new System.Windows.Forms.Panel();
            this.SelectedExtensionsLabel = new System.Windows.Forms.Label();
            this.SelectedExtensionsListBox = new System.Windows.Forms.ListBox();
            this.AvailableExtensionsPanel = new System.Windows.Forms.Panel();
            this.AvailableExtensionsLabel = new System.Windows.Forms.Label();
            this.AvailableExtensionsListBox = new System.Windows.Forms.ListBox();
            this.CancelDialogButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.GroupExtension = new System.Windows.Forms.GroupBox();
            this.CustomButtonsPanel = new System.Windows.Forms.Panel();
            this.RemoveCustomButton = new System.Windows.Forms.Button();
            this.AddCustomButton = new System.Windows.Forms.Button();
            this.CustomExtensionsPanel = new System.Windows.Forms.Panel();
            this.CustomExtensionsListBox = new System.Windows.Forms.ListBox();
            this.NewExtensionPanel = new System.Windows.Forms.Panel();
            this.NewExtensionLabel = new System.Windows.Forms.Label();
            this.NewExtensionTextBox = new System.Windows.Forms.TextBox();
            this.ExtensionsGroup.SuspendLayout();
            this.ExtensionButtonsPanel.SuspendLayout();
            this.SelectedExtensionsPanel.SuspendLayout();
            this.AvailableExtensionsPanel.SuspendLayout();
            this.GroupExtension.SuspendLayout();
            this.CustomButtonsPanel.SuspendLayout();
            this.CustomExtensionsPanel.SuspendLayout();
            this.NewExtensionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExtensionsGroup
            // 
            this.ExtensionsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ExtensionsGroup.Controls.Add(this.ExtensionButtonsPanel);
            this.ExtensionsGroup.Controls.Add(this.SelectedExtensionsPanel);
            this.ExtensionsGroup.Controls.Add(this.AvailableExtensionsPanel);
            this.ExtensionsGroup.Location = new System.Drawing.Point(12, 12);
            this.ExtensionsGroup.Name = "ExtensionsGroup";
            this.ExtensionsGroup.Size = new System.Drawing.Size(377, 420);
            this.ExtensionsGroup.TabIndex = 0;
            this.ExtensionsGroup.TabStop = false;
            this.ExtensionsGroup.Text = "Extensions";
            // 
            // ExtensionButtonsPanel
            // 
            this.ExtensionButtonsPanel.Controls.Add(this.DeSelectButton);
            this.ExtensionButtonsPanel.Controls.Add(this.SelectButton);
            this.ExtensionButtonsPanel.Location = new System.Drawing.Point(145, 89);
            this.ExtensionButtonsPanel.Name = "ExtensionButtonsPanel";
            this.ExtensionButtonsPanel.Size = new System.Drawing.Size(87, 152);
            this.ExtensionButtonsPanel.TabIndex = 1;
            // 
            // DeSelectButton
            // 
            this.DeSelectButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DeSelectButton.Location = new System.Drawing.Point(6, 95);
            this.DeSelectButton.Name = "DeSelectButton";
            this.DeSelectButton.Size = new System.Drawing.Size(75, 23);
            this.DeSelectButton.TabIndex = 1;
            this.DeSelectButton.Text = "Remove";
            this.DeSelectButton.UseVisualStyleBackColor = true;
            this.DeSelectButton.Click += new System.EventHandler(this.DeSelect_Click);
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectButton.Location = new System.Drawing.Point(6, 43);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(75, 23);
            this.SelectButton.TabIndex = 0;
            this.SelectButton.Text = "Add";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new System.EventHandler(this.Select_Click);
            // 
            // SelectedExtensionsPanel
            // 
            this.SelectedExtensionsPanel.Controls.Add(this.SelectedExtensionsLabel);
            this.SelectedExtensionsPanel.Controls.Add(this.SelectedExtensionsListBox);
            this.SelectedExtensionsPanel.Location = new System.Drawing.Point(238, 16);
            this.SelectedExtensionsPanel.Name = "SelectedExtensionsPanel";
            this.SelectedExtensionsPanel.Size = new System.Drawing.Size(133, 398);
            this.SelectedExtensionsPanel.TabIndex = 2;
            // 
            // SelectedExtensionsLabel
            // 
            this.SelectedExtensionsLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectedExtensionsLabel.AutoSize = true;
            this.SelectedExtensionsLabel.Location = new System.Drawing.Point(37, 7);
            this.SelectedExtensionsLabel.Name = "SelectedExtensionsLabel";
            this.SelectedExtensionsLabel.Size = new System.Drawing.Size(59, 13);
            this.SelectedExtensionsLabel.TabIndex = 2;
            this.SelectedExtensionsLabel.Text = "Selected :";
            // 
            // SelectedExtensionsListBox
            // 
            this.SelectedExtensionsListBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectedExtensionsListBox.FormattingEnabled = true;
            this.SelectedExtensionsListBox.Location = new System.Drawing.Point(7, 23);
            this.SelectedExtensionsListBox.Name = "SelectedExtensionsListBox";
            this.SelectedExtensionsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.SelectedExtensionsListBox.Size = new System.Drawing.Size(120, 368);
            this.SelectedExtensionsListBox.TabIndex = 0;
            // 
            // AvailableExtensionsPanel
            // 
            this.AvailableExtensionsPanel.Controls.Add(this.AvailableExtensionsLabel);
            this.AvailableExtensionsPanel.Controls.Add(this.AvailableExtensionsListBox);
            this.AvailableExtensionsPanel.Location = new System.Drawing.Point(6, 16);
            this.AvailableExtensionsPanel.Name = "AvailableExtensionsPanel";
            this.AvailableExtensionsPanel.Size = new System.Drawing.Size(133, 398);
            this.AvailableExtensionsPanel.TabIndex = 0;
            // 
            // AvailableExtensionsLabel
            // 
            this.AvailableExtensionsLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AvailableExtensionsLabel.AutoSize = true;
            this.AvailableExtensionsLabel.Location = new System.Drawing.Point(37, 7);
            this.AvailableExtensionsLabel.Name = "AvailableExtensionsLabel";
            this.AvailableExtensionsLabel.Size = new System.Drawing.Size(61, 13);
            this.AvailableExtensionsLabel.TabIndex = 2;
            this.AvailableExtensionsLabel.Text = "Available :";
            // 
            // AvailableExtensionsListBox
            // 
            this.AvailableExtensionsListBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AvailableExtensionsListBox.FormattingEnabled = true;
            this.AvailableExtensionsListBox.Location = new System.Drawing.Point(7, 23);
            this.AvailableExtensionsListBox.Name = "AvailableExtensionsListBox";
            this.AvailableExtensionsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.AvailableExtensionsListBox.Size = new System.Drawing.Size(120, 368);
            this.AvailableExtensionsListBox.TabIndex = 0;
            // 
            // CancelDialogButton
            // 
            this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelDialogButton.Location = new System.Drawing.Point(658, 438);
            this.CancelDialogButton.Name = "CancelDialogButton";
            this.CancelDialogButton.Size = new System.Drawing.Size(130, 49);
            this.CancelDialogButton.TabIndex = 2;
            this.CancelDialogButton.Text = "Abort";
            this.CancelDialogButton.UseVisualStyleBackColor = true;
            this.CancelDialogButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(522, 438);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(130, 49);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "Save";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // GroupExtension
            // 
            this.GroupExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupExtension.Controls.Add(this.CustomButtonsPanel);
            this.GroupExtension.Controls.Add(this.CustomExtensionsPanel);
            this.GroupExtension.Controls.Add(this.NewExtensionPanel);
            this.GroupExtension.Location = new System.Drawing.Point(411, 12);
            this.GroupExtension.Name = "GroupExtension";
            this.GroupExtension.Size = new System.Drawing.Size(377, 420);
            this.GroupExtension.TabIndex = 3;
            this.GroupExtension.TabStop = false;
            this.GroupExtension.Text = "Options";
            // 
            // CustomButtonsPanel
            // 
            this.CustomButtonsPanel.Controls.Add(this.RemoveCustomButton);
            this.CustomButtonsPanel.Controls.Add(this.AddCustomButton);
            this.CustomButtonsPanel.Location = new System.Drawing.Point(145, 89);
            this.CustomButtonsPanel.Name = "CustomButtonsPanel";
            this.CustomButtonsPanel.Size = new System.Drawing.Size(87, 152);
            this.CustomButtonsPanel.TabIndex = 1;
            // 
            // RemoveCustomButton
            // 
            this.RemoveCustomButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.RemoveCustomButton.Location = new System.Drawing.Point(6, 95);
            this.RemoveCustomButton.Name = "RemoveCustomButton";
            this.RemoveCustomButton.Size = new System.Drawing.Size(75, 23);
            this.RemoveCustomButton.TabIndex = 1;
            this.RemoveCustomButton.Text = "Remove";
            this.RemoveCustomButton.UseVisualStyleBackColor = true;
            this.RemoveCustomButton.Click += new System.EventHandler(this.RemoveCustomExtension_Click);
            // 
            // AddCustomButton
            // 
            this.AddCustomButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AddCustomButton.Location = new System.Drawing.Point(6, 43);
            this.AddCustomButton.Name = "AddCustomButton";
            this.AddCustomButton.Size = new System.Drawing.Size(75, 23);
            this.AddCustomButton.TabIndex = 0;
            this.AddCustomButton.Text = "Add";
            this.AddCustomButton.UseVisualStyleBackColor = true;
            this.AddCustomButton.Click += new System.EventHandler(this.AddCustomExtension_Click);
            // 
            // CustomExtensionsPanel
            // 
            this.CustomExtensionsPanel.Controls.Add(this.CustomExtensionsListBox);
            this.CustomExtensionsPanel.Location = new System.Drawing.Point(238, 16);
            this.CustomExtensionsPanel.Name = "CustomExtensionsPanel";
            this.CustomExtensionsPanel.Size = new System.Drawing.Size(133, 398);
            this.CustomExtensionsPanel.TabIndex = 2;
            // 
            // CustomExtensionsListBox
            // 
            this.CustomExtensionsListBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CustomExtensionsListBox.FormattingEnabled = true;
            this.CustomExtensionsListBox.Location = new System.Drawing.Point(7, 10);
            this.CustomExtensionsListBox.Name = "CustomExtensionsListBox";
            this.CustomExtensionsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.CustomExtensionsListBox.Size = new System.Drawing.Size(120, 381);
            this.CustomExtensionsListBox.TabIndex = 0;
            // 
            // NewExtensionPanel
            // 
            this.NewExtensionPanel.Controls.Add(this.NewExtensionTextBox);
            this.NewExtensionPanel.Controls.Add(this.NewExtensionLabel);
            this.NewExtensionPanel.Location = new System.Drawing.Point(6, 16);
            this.NewExtensionPanel.Name = "NewExtensionPanel";
            this.NewExtensionPanel.Size = new System.Drawing.Size(133, 398);
            this.NewExtensionPanel.TabIndex = 0;
            // 
            // NewExtensionLabel
            // 
            this.NewExtensionLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NewExtensionLabel.AutoSize = true;
            this.NewExtensionLabel.Location = new System.Drawing.Point(11, 126);
            this.NewExtensionLabel.Name = "NewExtensionLabel";
            this.NewExtensionLabel.Size = new System.Drawing.Size(111, 13);
            this.NewExtensionLabel.TabIndex = 2;
            this.NewExtensionLabel.Text = "Extension :";
            // 
            // NewExtensionTextBox
            // 
            this.NewExtensionTextBox.Location = new System.Drawing.Point(7, 144);
            this.NewExtensionTextBox.Name = "NewExtensionTextBox";
            this.NewExtensionTextBox.Size = new System.Drawing.Size(120, 20);
            this.NewExtensionTextBox.TabIndex = 3;
            // 
            // AttachmentForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelDialogButton;
            this.ClientSize = new System.Drawing.Size(800, 499);
            this.Controls.Add(this.GroupExtension);
            this.Controls.Add(this.ExtensionsGroup);
            this.Controls.Add(this.CancelDialogButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AttachmentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extract Options";
            this.Load += new System.EventHandler(this.OnShow);
            this.ExtensionsGroup.ResumeLayout(false);
            this.ExtensionButtonsPanel.ResumeLayout(false);
            this.SelectedExtensionsPanel.ResumeLayout(false);
            this.SelectedExtensionsPanel.PerformLayout();
            this.AvailableExtensionsPanel.ResumeLayout(false);
            this.AvailableExtensionsPanel.PerformLayout();
            this.GroupExtension.ResumeLayout(false);
            this.CustomButtonsPanel.ResumeLayout(false);
            this.CustomExtensionsPanel.ResumeLayout(false);
            this.NewExtensionPanel.ResumeLayout(false);
            this.NewExtensionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
