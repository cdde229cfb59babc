/*
 * Shows an about box with the application's version, build tag, company and file timestamp, plus
 * the EULA rendered in an embedded browser. The constructor flag picks the mode: true (the
 * default) leaves only the close button, while false shows the OK button and acceptance check box.
 * Accepting stores a value under the EULA settings key and saves it before closing with OK. The
 * flag must be stored before the form loads, because Load reads it to arrange the controls and
 * fill the labels.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MiriVio.Properties;

namespace MiriVio.Help
{
    public class AboutForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once by the constructor and read only in AboutForm_Load to choose between the
        /// close-only layout and the acceptance layout.
        /// </summary>
        private bool eulaAccepted;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label buildDateLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label miriVioLabel;
        private System.Windows.Forms.Label companyCaptionLabel;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label appVersionLabel;
        private System.Windows.Forms.Label versionCaptionLabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.WebBrowser eulaBrowser;
        private System.Windows.Forms.Panel eulaPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox eulaCheckBox;

        public AboutForm(bool EULAAccepted = true)
        {
            this.eulaAccepted = EULAAccepted;

            // The flag is assigned first, but nothing reads it until the Load event fires after
            // the controls exist.
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            bool eulaChecked = this.eulaAccepted;

            if (eulaChecked)
            {
                okButton.Visible = false;
                eulaCheckBox.Visible = false;
            }
            else
            {
                closeButton.Visible = false;
                okButton.Visible = true;
                eulaCheckBox.Visible = true;
                // InitializeComponent made closeButton the AcceptButton, so this switches Enter to
                // okButton_Click now that closeButton is hidden.
                this.AcceptButton = okButton;
            }

            // The value shown is the assembly file's last write time on disk.
            DateTime lastWriteTime = this.GetLinkerTime(Assembly.GetExecutingAssembly());
            buildDateLabel.Text = String.Concat(buildDateLabel.Text, lastWriteTime.ToString(GetString(14868)));

            appVersionLabel.Text = String.Concat(this.getAppVersion(Assembly.GetExecutingAssembly()), " (", this.getBuildTag(), ")");

            // Replaces the designer's placeholder text with the assembly's company attribute.
            miriVioLabel.Text = getAppCompany(Assembly.GetExecutingAssembly());

            loadEULA();
        }

        private DateTime GetLinkerTime(Assembly a)
        {
            DateTime d;

            d = System.IO.File.GetLastWriteTime(a.Location);

            return d;
        }

        /// <summary>
        /// Returns null when the assembly has no AssemblyFileVersionAttribute.
        /// </summary>
        private string getAppVersion(Assembly a)
        {
            string result;
            AssemblyFileVersionAttribute attribute = a.GetCustomAttribute<AssemblyFileVersionAttribute>();

            if (attribute == null)
            {
                result = null;
            }
            else
            {
                result = attribute.Version;

                if (result == null)
                {
                    result = null;
                }
            }

            return result;
        }

        private string getAppCompany(Assembly a)
        {
            string result;
            AssemblyCompanyAttribute attribute = a.GetCustomAttribute<AssemblyCompanyAttribute>();

            if (attribute == null)
            {
                result = null;
            }
            else
            {
                result = attribute.Company;

                if (result == null)
                {
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Picks one of two localized tags according to DevMode.isDevMode().
        /// </summary>
        private string getBuildTag()
        {
            string result;

            if (DevMode.isDevMode())
            {
                result = GetString(14938);
            }
            else
            {
                result = GetString(14920);
            }

            return result;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            bool notAccepted = !eulaCheckBox.Checked;

            if (notAccepted)
            {
                MessageBox.Show(GetString(14956));
                // A button with a DialogResult sets the form's result before Click runs, so
                // resetting it to None keeps the modal form open for another try.
                DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // Save persists the acceptance marker so that later runs can read it from the EULA
            // settings key.
            Settings.Default[Common.CommonKeys.EULA] = GetString(3206);
            Settings.Default.Save();

            // Replaces the Cancel result that okButton's designer setting gave the form, so
            // callers see OK only after acceptance.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void loadEULA()
        {
            // The EULA resource string is rendered as HTML.
            this.eulaBrowser.DocumentText = Resources.EULA;
        }

        /// <summary>
        /// Every caption and control name, including those in InitializeComponent, comes from the
        /// shared string table by numeric key.
        /// </summary>
        internal static string GetString(int key)
        {
            return Localization.StringTable.GetString(key);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and makes closeButton both the accept and the cancel button;
        /// AboutForm_Load may later hand the accept role to okButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buildDateLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.titleLabel = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.eulaCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.eulaPanel = new System.Windows.Forms.Panel();
            this.eulaBrowser = new System.Windows.Forms.WebBrowser();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.appVersionLabel = new System.Windows.Forms.Label();
            this.miriVioLabel = new System.Windows.Forms.Label();
            this.versionCaptionLabel = new System.Windows.Forms.Label();
            this.companyCaptionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.eulaPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = MiriVio.Properties.Resources.advSettPrinter;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(33, 21);
            this.pictureBox1.Name = GetString(15070);
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // buildDateLabel
            // 
            this.buildDateLabel.AutoSize = true;
            this.buildDateLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.buildDateLabel.Location = new System.Drawing.Point(385, 8);
            this.buildDateLabel.Name = GetString(15096);
            this.buildDateLabel.Size = new System.Drawing.Size(62, 13);
            this.buildDateLabel.TabIndex = 2;
            this.buildDateLabel.Text = GetString(15116);
            this.buildDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(231, 496);
            this.closeButton.Name = GetString(15144);
            this.closeButton.Size = new System.Drawing.Size(78, 26);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = GetString(15164);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(4, 5);
            this.titleLabel.Name = GetString(15180);
            this.titleLabel.Size = new System.Drawing.Size(59, 13);
            this.titleLabel.TabIndex = 4;
            this.titleLabel.Text = GetString(13264);
            // 
            // mainPanel
            // 
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.Controls.Add(this.eulaCheckBox);
            this.mainPanel.Controls.Add(this.okButton);
            this.mainPanel.Controls.Add(this.eulaPanel);
            this.mainPanel.Controls.Add(this.headerPanel);
            this.mainPanel.Controls.Add(this.closeButton);
            this.mainPanel.Controls.Add(this.buildDateLabel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = GetString(2052);
            this.mainPanel.Size = new System.Drawing.Size(543, 535);
            this.mainPanel.TabIndex = 5;
            // 
            // eulaCheckBox
            // 
            this.eulaCheckBox.AutoSize = true;
            this.eulaCheckBox.Location = new System.Drawing.Point(11, 502);
            this.eulaCheckBox.Name = GetString(15192);
            this.eulaCheckBox.Size = new System.Drawing.Size(222, 17);
            this.eulaCheckBox.TabIndex = 15;
            this.eulaCheckBox.Text = GetString(15214);
            this.eulaCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(452, 496);
            this.okButton.Name = GetString(2738);
            this.okButton.Size = new System.Drawing.Size(78, 26);
            this.okButton.TabIndex = 14;
            this.okButton.Text = GetString(1298);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // eulaPanel
            // 
            this.eulaPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eulaPanel.Controls.Add(this.eulaBrowser);
            this.eulaPanel.Location = new System.Drawing.Point(11, 206);
            this.eulaPanel.Name = GetString(15298);
            this.eulaPanel.Size = new System.Drawing.Size(519, 280);
            this.eulaPanel.TabIndex = 12;
            // 
            // eulaBrowser
            // 
            this.eulaBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eulaBrowser.Location = new System.Drawing.Point(3, 3);
            this.eulaBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.eulaBrowser.Name = GetString(15314);
            this.eulaBrowser.Size = new System.Drawing.Size(511, 272);
            this.eulaBrowser.TabIndex = 11;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.pictureBox1);
            this.headerPanel.Controls.Add(this.infoPanel);
            this.headerPanel.Location = new System.Drawing.Point(85, 55);
            this.headerPanel.Name = GetString(15330);
            this.headerPanel.Size = new System.Drawing.Size(353, 138);
            this.headerPanel.TabIndex = 10;
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add(this.appVersionLabel);
            this.infoPanel.Controls.Add(this.titleLabel);
            this.infoPanel.Controls.Add(this.miriVioLabel);
            this.infoPanel.Controls.Add(this.versionCaptionLabel);
            this.infoPanel.Controls.Add(this.companyCaptionLabel);
            this.infoPanel.Location = new System.Drawing.Point(160, 21);
            this.infoPanel.Name = GetString(10900);
            this.infoPanel.Size = new System.Drawing.Size(162, 100);
            this.infoPanel.TabIndex = 8;
            // 
            // appVersionLabel
            // 
            this.appVersionLabel.AutoSize = true;
            this.appVersionLabel.Location = new System.Drawing.Point(75, 43);
            this.appVersionLabel.Name = GetString(15346);
            this.appVersionLabel.Size = new System.Drawing.Size(0, 13);
            this.appVersionLabel.TabIndex = 8;
            // 
            // miriVioLabel
            // 
            this.miriVioLabel.AutoSize = true;
            this.miriVioLabel.Location = new System.Drawing.Point(47, 81);
            this.miriVioLabel.Name = GetString(15370);
            this.miriVioLabel.Size = new System.Drawing.Size(108, 13);
            this.miriVioLabel.TabIndex = 6;
            this.miriVioLabel.Text = GetString(15394);
            // 
            // versionCaptionLabel
            // 
            this.versionCaptionLabel.AutoSize = true;
            this.versionCaptionLabel.Location = new System.Drawing.Point(4, 43);
            this.versionCaptionLabel.Name = GetString(11196);
            this.versionCaptionLabel.Size = new System.Drawing.Size(45, 13);
            this.versionCaptionLabel.TabIndex = 7;
            this.versionCaptionLabel.Text = GetString(15440);
            // 
            // companyCaptionLabel
            // 
            this.companyCaptionLabel.AutoSize = true;
            this.companyCaptionLabel.Location = new System.Drawing.Point(4, 81);
            this.companyCaptionLabel.Name = GetString(2804);
            this.companyCaptionLabel.Size = new System.Drawing.Size(35, 13);
            this.companyCaptionLabel.TabIndex = 5;
            this.companyCaptionLabel.Text = GetString(15460);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(543, 535);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = GetString(15476);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = GetString(15498);
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.eulaPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
