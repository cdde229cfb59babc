using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PrinterSetup
{

	internal class SettingsForm : Form
	{
		bool isModified;
		bool isLoaded;
		object configuration;
		IContainer components;
		System.Windows.Forms.GroupBox groupBoxGeneral;
		System.Windows.Forms.Button btnCancel;
		System.Windows.Forms.Button btnOK;
		System.Windows.Forms.TextBox tbSpoolPath;
		System.Windows.Forms.Label lblSpoolPath;
		System.Windows.Forms.CheckBox chOption2;
		System.Windows.Forms.Label lblOption2;
		System.Windows.Forms.CheckBox chOption1;
		System.Windows.Forms.Label lblOption1;
		System.Windows.Forms.CheckBox chOption3;
		System.Windows.Forms.Label lblOption3;
		System.Windows.Forms.Button btnBrowse;
		System.Windows.Forms.Button btnColor3;
		System.Windows.Forms.Label lblColor3;
		System.Windows.Forms.Button btnColor2;
		System.Windows.Forms.Label lblColor2;
		System.Windows.Forms.Button btnColor1;
		System.Windows.Forms.Label lblColor1;
		System.Windows.Forms.CheckBox chOption4;
		System.Windows.Forms.Label lblOption4;
		System.Windows.Forms.CheckBox chOption5;
		System.Windows.Forms.Label lblOption5;

		internal SettingsForm()
		{
			InitializeStyles();
			InitializeRuntime();
			isModified = false;
			isLoaded = false;
			configuration = new Entities.Configuration.GeneralConfig();
			components = null;

			if (!Enumerable.SequenceEqual<byte>(
				(IEnumerable<byte>)ByteSequenceHelper.ryXGpoxEI(AnvilHolder.ryXGpoxEI(SingletonHolder046.ryXGpoxEI(SingletonHolder046.Instance01), AnvilHolder.Instance), ByteSequenceHelper.eDcBZooyl),
				(IEnumerable<byte>)ByteSequenceHelper.ryXGpoxEI(AnvilHolder.ryXGpoxEI(SingletonHolder046.ryXGpoxEI(SingletonHolder046.Instance02), AnvilHolder.Instance), ByteSequenceHelper.eDcBZooyl)))
				throw new System.UnauthorizedAccessException((string)LookupString(0));

			InitializeComponent();

			if (Entities.Configuration.Helper.GeneralConfiguration != null)
				configuration = (Entities.Configuration.GeneralConfig)CloneObject(Entities.Configuration.Helper.GeneralConfiguration);
		}

		void SettingsForm_Load(object sender, EventArgs e)
		{
			this.Icon = MiriVio.Properties.Resources.printer;
			LoadSettings();
			isLoaded = true;
		}

		void LoadSettings()
		{
			this.tbSpoolPath.Text = (string)ValueConverter.Invoke(configuration, ValueConverter.TempDir);
			this.chOption2.Checked = (bool)ControlActions.GetOption(configuration, ControlActions.CheckDiffOrientations);
			this.chOption1.Checked = (bool)ControlActions.GetOption(configuration, ControlActions.ExcludeHiddenFiles);
			this.chOption3.Checked = (bool)ControlActions.GetOption(configuration, ControlActions.CheckPlainFiles);
			this.chOption4.Checked = (bool)ControlActions.GetOption(configuration, ControlActions.FitImages);
			this.chOption5.Checked = (bool)ControlActions.GetOption(configuration, ControlActions.CheckUSB);
			this.btnColor1.BackColor = (Color)ConfigLookup.GetConfigColor(configuration, ConfigLookup.BorderColor);
			this.btnColor2.BackColor = (Color)ConfigLookup.GetConfigColor(configuration, ConfigLookup.PrintingColor);
			this.btnColor3.BackColor = (Color)ConfigLookup.GetConfigColor(configuration, ConfigLookup.PrintedColor);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!ValidateInput())
				return;

			SaveSettings();

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		bool ValidateInput()
		{
			bool isValid = default(bool), isEmpty = default(bool);
			isEmpty = (bool)EbonyHolder.Invoke(this.tbSpoolPath.Text, EbonyHolder.Slot3);
			if (isEmpty)
			{
				MessageBox.Show((string)LookupString(19746), (string)LookupString(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				isValid = false;
				return isValid;
			}
			isValid = true;
			return isValid;
		}

		void SaveSettings()
		{
			Entities.Configuration.GeneralConfig config;
			string serialized;
			if (!isModified)
				return;
			config = new Entities.Configuration.GeneralConfig();
			MaplesHolder.SetValue(config, this.tbSpoolPath.Text, MaplesHolder.Slot5);
			SingletonHolder037.SetOption(config, this.chOption2.Checked, SingletonHolder037.Instance11);
			SingletonHolder037.SetOption(config, this.chOption1.Checked, SingletonHolder037.Instance12);
			SingletonHolder037.SetOption(config, this.chOption3.Checked, SingletonHolder037.Instance13);
			SingletonHolder037.SetOption(config, this.chOption4.Checked, SingletonHolder037.Instance14);
			SingletonHolder037.SetOption(config, this.chOption5.Checked, SingletonHolder037.Instance15);
			TextHelper.SetConfigColor(config, this.btnColor1.BackColor, TextHelper.BorderColor);
			TextHelper.SetConfigColor(config, this.btnColor2.BackColor, TextHelper.PrintingColor);
			TextHelper.SetConfigColor(config, this.btnColor3.BackColor, TextHelper.PrintedColor);
			serialized = Common.CommonMethods.Serialize<Entities.Configuration.GeneralConfig>(config);
			File.WriteAllText(System.IO.Path.Combine((string)SingletonHolder064.Invoke(SingletonHolder064.Instance), Common.CommonKeys.GENERAL_CONFIG_FILE), serialized);
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			bool hasChanges = default(bool), confirmed = default(bool);
			hasChanges = isModified;
			if (hasChanges)
			{
				confirmed = MessageBox.Show((string)LookupString(16066), (string)LookupString(16144), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
				if (confirmed)
				{
					this.DialogResult = DialogResult.Abort;
					this.Close();
				}
				else
				{
					this.DialogResult = DialogResult.None;
				}
				return;
			}
		}

		void btnBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog;
			bool accepted;
			dialog = new FolderBrowserDialog();
			dialog.Description = (string)LookupString(19844);
			dialog.SelectedPath = (string)ValueConverter.Invoke(configuration, ValueConverter.TempDir);
			accepted = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
			if (accepted)
			{
				this.tbSpoolPath.Text = dialog.SelectedPath;
				isModified = true;
			}
		}

		void Option_CheckedChanged(object sender, EventArgs e)
		{
			bool loaded = default(bool);
			loaded = isLoaded;
			if (loaded)
			{
				isModified = true;
			}
		}

		void ColorButton_Click(object sender, EventArgs e)
		{
			ColorDialog dialog;
			bool accepted;
			dialog = new ColorDialog();
			dialog.AllowFullOpen = false;
			dialog.AnyColor = true;
			dialog.Color = ((System.Windows.Forms.Button)sender).BackColor;
			accepted = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
			if (!accepted)
				return;
			isModified = true;
			((System.Windows.Forms.Button)sender).BackColor = dialog.Color;
		}

		protected override void Dispose(bool disposing)
		{
			bool hasComponents = default(bool);
			if (disposing)
			{
				hasComponents = components != null;
				if (hasComponents)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
			this.chOption5 = new System.Windows.Forms.CheckBox();
			this.lblOption5 = new System.Windows.Forms.Label();
			this.chOption4 = new System.Windows.Forms.CheckBox();
			this.lblOption4 = new System.Windows.Forms.Label();
			this.btnColor3 = new System.Windows.Forms.Button();
			this.lblColor3 = new System.Windows.Forms.Label();
			this.btnColor2 = new System.Windows.Forms.Button();
			this.lblColor2 = new System.Windows.Forms.Label();
			this.btnColor1 = new System.Windows.Forms.Button();
			this.lblColor1 = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.chOption3 = new System.Windows.Forms.CheckBox();
			this.lblOption3 = new System.Windows.Forms.Label();
			this.chOption2 = new System.Windows.Forms.CheckBox();
			this.lblOption2 = new System.Windows.Forms.Label();
			this.chOption1 = new System.Windows.Forms.CheckBox();
			this.lblOption1 = new System.Windows.Forms.Label();
			this.tbSpoolPath = new System.Windows.Forms.TextBox();
			this.lblSpoolPath = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBoxGeneral.SuspendLayout();
			this.SuspendLayout();
			this.groupBoxGeneral.Controls.Add(this.chOption5);
			this.groupBoxGeneral.Controls.Add(this.lblOption5);
			this.groupBoxGeneral.Controls.Add(this.chOption4);
			this.groupBoxGeneral.Controls.Add(this.lblOption4);
			this.groupBoxGeneral.Controls.Add(this.btnColor3);
			this.groupBoxGeneral.Controls.Add(this.lblColor3);
			this.groupBoxGeneral.Controls.Add(this.btnColor2);
			this.groupBoxGeneral.Controls.Add(this.lblColor2);
			this.groupBoxGeneral.Controls.Add(this.btnColor1);
			this.groupBoxGeneral.Controls.Add(this.lblColor1);
			this.groupBoxGeneral.Controls.Add(this.btnBrowse);
			this.groupBoxGeneral.Controls.Add(this.chOption3);
			this.groupBoxGeneral.Controls.Add(this.lblOption3);
			this.groupBoxGeneral.Controls.Add(this.chOption2);
			this.groupBoxGeneral.Controls.Add(this.lblOption2);
			this.groupBoxGeneral.Controls.Add(this.chOption1);
			this.groupBoxGeneral.Controls.Add(this.lblOption1);
			this.groupBoxGeneral.Controls.Add(this.tbSpoolPath);
			this.groupBoxGeneral.Controls.Add(this.lblSpoolPath);
			this.groupBoxGeneral.Location = new System.Drawing.Point(12, 12);
			this.groupBoxGeneral.Name = (string)LookupString(2002);
			this.groupBoxGeneral.Size = new System.Drawing.Size(776, 420);
			this.groupBoxGeneral.TabIndex = 0;
			this.groupBoxGeneral.TabStop = false;
			this.chOption5.AutoSize = true;
			this.chOption5.Location = new System.Drawing.Point(185, 334);
			this.chOption5.Name = (string)LookupString(19886);
			this.chOption5.Size = new System.Drawing.Size(15, 14);
			this.chOption5.TabIndex = 19;
			this.chOption5.UseVisualStyleBackColor = true;
			this.chOption5.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
			this.lblOption5.AutoSize = true;
			this.lblOption5.Location = new System.Drawing.Point(12, 334);
			this.lblOption5.Name = (string)LookupString(2804);
			this.lblOption5.Size = new System.Drawing.Size(128, 13);
			this.lblOption5.TabIndex = 20;
			this.lblOption5.Text = (string)LookupString(19902);
			this.chOption4.AutoSize = true;
			this.chOption4.Location = new System.Drawing.Point(185, 293);
			this.chOption4.Name = (string)LookupString(19950);
			this.chOption4.Size = new System.Drawing.Size(15, 14);
			this.chOption4.TabIndex = 17;
			this.chOption4.UseVisualStyleBackColor = true;
			this.chOption4.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
			this.lblOption4.AutoSize = true;
			this.lblOption4.Location = new System.Drawing.Point(12, 293);
			this.lblOption4.Name = (string)LookupString(314);
			this.lblOption4.Size = new System.Drawing.Size(91, 13);
			this.lblOption4.TabIndex = 18;
			this.lblOption4.Text = (string)LookupString(19978);
			this.btnColor3.Location = new System.Drawing.Point(185, 245);
			this.btnColor3.Name = (string)LookupString(20016);
			this.btnColor3.Size = new System.Drawing.Size(75, 23);
			this.btnColor3.TabIndex = 15;
			this.btnColor3.Text = (string)LookupString(20040);
			this.btnColor3.UseVisualStyleBackColor = true;
			this.btnColor3.Click += new System.EventHandler(this.ColorButton_Click);
			this.lblColor3.AutoSize = true;
			this.lblColor3.Location = new System.Drawing.Point(12, 250);
			this.lblColor3.Name = (string)LookupString(330);
			this.lblColor3.Size = new System.Drawing.Size(109, 13);
			this.lblColor3.TabIndex = 16;
			this.lblColor3.Text = (string)LookupString(20050);
			this.btnColor2.Location = new System.Drawing.Point(185, 206);
			this.btnColor2.Name = (string)LookupString(20100);
			this.btnColor2.Size = new System.Drawing.Size(75, 23);
			this.btnColor2.TabIndex = 13;
			this.btnColor2.Text = (string)LookupString(20040);
			this.btnColor2.UseVisualStyleBackColor = true;
			this.btnColor2.Click += new System.EventHandler(this.ColorButton_Click);
			this.lblColor2.AutoSize = true;
			this.lblColor2.Location = new System.Drawing.Point(12, 211);
			this.lblColor2.Name = (string)LookupString(402);
			this.lblColor2.Size = new System.Drawing.Size(123, 13);
			this.lblColor2.TabIndex = 14;
			this.lblColor2.Text = (string)LookupString(20126);
			this.btnColor1.Location = new System.Drawing.Point(185, 167);
			this.btnColor1.Name = (string)LookupString(20182);
			this.btnColor1.Size = new System.Drawing.Size(75, 23);
			this.btnColor1.TabIndex = 11;
			this.btnColor1.Text = (string)LookupString(20040);
			this.btnColor1.UseVisualStyleBackColor = true;
			this.btnColor1.Click += new System.EventHandler(this.ColorButton_Click);
			this.lblColor1.AutoSize = true;
			this.lblColor1.Location = new System.Drawing.Point(12, 172);
			this.lblColor1.Name = (string)LookupString(346);
			this.lblColor1.Size = new System.Drawing.Size(109, 13);
			this.lblColor1.TabIndex = 12;
			this.lblColor1.Text = (string)LookupString(20204);
			this.btnBrowse.Location = new System.Drawing.Point(683, 11);
			this.btnBrowse.Name = (string)LookupString(20252);
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = (string)LookupString(20040);
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			this.chOption3.AutoSize = true;
			this.chOption3.Location = new System.Drawing.Point(185, 133);
			this.chOption3.Name = (string)LookupString(20268);
			this.chOption3.Size = new System.Drawing.Size(15, 14);
			this.chOption3.TabIndex = 4;
			this.chOption3.UseVisualStyleBackColor = true;
			this.chOption3.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
			this.lblOption3.AutoSize = true;
			this.lblOption3.Location = new System.Drawing.Point(12, 133);
			this.lblOption3.Name = (string)LookupString(282);
			this.lblOption3.Size = new System.Drawing.Size(158, 13);
			this.lblOption3.TabIndex = 8;
			this.lblOption3.Text = (string)LookupString(20298);
			this.chOption2.AutoSize = true;
			this.chOption2.Location = new System.Drawing.Point(185, 94);
			this.chOption2.Name = (string)LookupString(20366);
			this.chOption2.Size = new System.Drawing.Size(15, 14);
			this.chOption2.TabIndex = 3;
			this.chOption2.UseVisualStyleBackColor = true;
			this.chOption2.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
			this.lblOption2.AutoSize = true;
			this.lblOption2.Location = new System.Drawing.Point(12, 94);
			this.lblOption2.Name = (string)LookupString(11196);
			this.lblOption2.Size = new System.Drawing.Size(145, 13);
			this.lblOption2.TabIndex = 6;
			this.lblOption2.Text = (string)LookupString(20416);
			this.chOption1.AutoSize = true;
			this.chOption1.Location = new System.Drawing.Point(185, 55);
			this.chOption1.Name = (string)LookupString(20482);
			this.chOption1.Size = new System.Drawing.Size(15, 14);
			this.chOption1.TabIndex = 2;
			this.chOption1.UseVisualStyleBackColor = true;
			this.chOption1.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
			this.lblOption1.AutoSize = true;
			this.lblOption1.Location = new System.Drawing.Point(12, 55);
			this.lblOption1.Name = (string)LookupString(10768);
			this.lblOption1.Size = new System.Drawing.Size(118, 13);
			this.lblOption1.TabIndex = 4;
			this.lblOption1.Text = (string)LookupString(20518);
			this.tbSpoolPath.Enabled = false;
			this.tbSpoolPath.Location = new System.Drawing.Point(185, 13);
			this.tbSpoolPath.Name = (string)LookupString(20572);
			this.tbSpoolPath.Size = new System.Drawing.Size(492, 20);
			this.tbSpoolPath.TabIndex = 0;
			this.lblSpoolPath.AutoSize = true;
			this.lblSpoolPath.Location = new System.Drawing.Point(12, 16);
			this.lblSpoolPath.Name = (string)LookupString(376);
			this.lblSpoolPath.Size = new System.Drawing.Size(98, 13);
			this.lblSpoolPath.TabIndex = 2;
			this.lblSpoolPath.Text = (string)LookupString(20596);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(658, 438);
			this.btnCancel.Name = (string)LookupString(2696);
			this.btnCancel.Size = new System.Drawing.Size(130, 49);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = (string)LookupString(16474);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOK.Location = new System.Drawing.Point(522, 438);
			this.btnOK.Name = (string)LookupString(2738);
			this.btnOK.Size = new System.Drawing.Size(130, 49);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = (string)LookupString(16496);
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(800, 499);
			this.Controls.Add(this.groupBoxGeneral);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = (string)LookupString(20640);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = (string)LookupString(20678);
			this.Load += new System.EventHandler(this.SettingsForm_Load);
			this.groupBoxGeneral.ResumeLayout(false);
			this.groupBoxGeneral.PerformLayout();
			this.ResumeLayout(false);
		}

		internal static void InitializeStyles()
		{
			Localization.StringTable.FIhqKk7tvL();
		}

		internal static void InitializeRuntime()
		{
			Bootstrapper.Initializer.k998bJqzh5uKx();
		}

		internal static object LookupString(int id)
		{
			return Localization.StringTable.hlkq7NtrdK(id);
		}

		internal static object CloneObject(object source)
		{
			return Common.CommonMethods.DeepClone(source);
		}
	}


}
