/*
 * A dialog for entering file paths in a multiline box. On OK the text is split by a separator
 * string from the string table. The first entry whose extension is unsupported or whose file is
 * missing is reported, and the dialog stays open. Otherwise the entries are published in
 * ResultLines and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LineListEditor
{
	internal class LineListForm : Form
	{
		internal List<string> ResultLines;

		private List<string> supportedExtensions;

		private IContainer components;

		private Button okButton;

		private TextBox linesTextBox;

		internal LineListForm(List<string> supportedExtensions)
		{
			components = null;
			this.supportedExtensions = supportedExtensions;
			InitializeComponent();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Cleared first so that a failed check leaves ResultLines null.
			ResultLines = null;
			string[] separator = new string[1] { (string)LookupString(1088) };
			// Empty input becomes one empty entry, whose extension is the empty string.
			List<string> lines = linesTextBox.Text.Trim().Split(separator, StringSplitOptions.None).ToList();
			foreach (string line in lines)
			{
				// The supported list must hold lowercase extensions with the dot, e.g. ".txt".
				if (!supportedExtensions.Contains(Path.GetExtension(line).ToLower()))
				{
					MessageBox.Show(string.Concat((string)LookupString(1096), line));
					return;
				}
				if (!File.Exists(line))
				{
					MessageBox.Show(string.Concat((string)LookupString(1208), line));
					return;
				}
			}
			ResultLines = lines;
			DialogResult = DialogResult.OK;
			Close();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Only a bare Escape closes the dialog, and it leaves ResultLines untouched.
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			okButton = new Button();
			linesTextBox = new TextBox();
			SuspendLayout();
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.Location = new Point(669, 386);
			okButton.Name = (string)LookupString(1280);
			okButton.Size = new Size(119, 52);
			okButton.TabIndex = 1;
			okButton.Text = (string)LookupString(1298);
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new EventHandler(okButton_Click);
			linesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			linesTextBox.Location = new Point(13, 13);
			linesTextBox.Multiline = true;
			linesTextBox.Name = (string)LookupString(1316);
			linesTextBox.ScrollBars = ScrollBars.Vertical;
			linesTextBox.Size = new Size(775, 367);
			linesTextBox.TabIndex = 0;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(800, 450);
			Controls.Add(linesTextBox);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = (string)LookupString(1336);
			Text = (string)LookupString(1366);
			ResumeLayout(false);
			PerformLayout();
		}

		internal static object LookupString(int id)
		{
			return Localization.StringTable.GetString(id);
		}
	}
}
