using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrintSettings
{
    internal partial class PrintSettingsForm
    {
        private void InitializeComponent()
        {
            this.ddlPrinters = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.btnAdvanced = new Button();
            this.label1 = new Label();
            this.txtDescription = new TextBox();
            this.label2 = new Label();
            this.udRight = new NumericUpDown();
            this.label3 = new Label();
            this.label4 = new Label();
            this.udTop = new NumericUpDown();
            this.label5 = new Label();
            this.udLeft = new NumericUpDown();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtName = new TextBox();
            this.SuspendLayout();
            // printer
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(110, 20);
            this.label1.Text = "Printer";
            this.ddlPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlPrinters.Location = new Point(130, 12);
            this.ddlPrinters.Size = new Size(250, 21);
            this.ddlPrinters.TabIndex = 0;
            this.ddlPrinters.SelectedIndexChanged += new EventHandler(this.ddlPrinters_SelectedIndexChanged);
            this.btnAdvanced.Location = new Point(390, 10);
            this.btnAdvanced.Size = new Size(90, 25);
            this.btnAdvanced.TabIndex = 1;
            this.btnAdvanced.Text = "Advanced...";
            this.btnAdvanced.Click += new EventHandler(this.btnAdvanced_Click);
            // name and description
            this.label7.Location = new Point(12, 47);
            this.label7.Size = new Size(110, 20);
            this.label7.Text = "Name";
            this.txtName.Location = new Point(130, 44);
            this.txtName.Size = new Size(350, 20);
            this.txtName.TabIndex = 2;
            this.label6.Location = new Point(12, 79);
            this.label6.Size = new Size(110, 20);
            this.label6.Text = "Description";
            this.txtDescription.Location = new Point(130, 76);
            this.txtDescription.Size = new Size(350, 20);
            this.txtDescription.TabIndex = 3;
            // surcharges
            this.label3.Location = new Point(12, 111);
            this.label3.Size = new Size(110, 20);
            this.label3.Text = "Surcharges";
            this.label2.Location = new Point(130, 111);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "Per side";
            this.udRight.DecimalPlaces = 2;
            this.udRight.Location = new Point(210, 108);
            this.udRight.Size = new Size(70, 20);
            this.udRight.TabIndex = 4;
            this.label5.Location = new Point(130, 139);
            this.label5.Size = new Size(80, 20);
            this.label5.Text = "Per sheet";
            this.udLeft.DecimalPlaces = 2;
            this.udLeft.Location = new Point(210, 136);
            this.udLeft.Size = new Size(70, 20);
            this.udLeft.TabIndex = 5;
            this.label4.Location = new Point(130, 167);
            this.label4.Size = new Size(80, 20);
            this.label4.Text = "Per copy";
            this.udTop.DecimalPlaces = 2;
            this.udTop.Location = new Point(210, 164);
            this.udTop.Size = new Size(70, 20);
            this.udTop.TabIndex = 6;
            foreach (NumericUpDown surcharge in new[] { this.udRight, this.udLeft, this.udTop })
            {
                surcharge.Maximum = 1000;
                surcharge.KeyPress += new KeyPressEventHandler(this.numericUpDown_KeyPress);
                surcharge.Enter += new EventHandler(this.numericUpDown_Enter);
                surcharge.MouseClick += new MouseEventHandler(this.numericUpDown_MouseClick);
            }
            // buttons
            this.btnOk.Location = new Point(310, 200);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(400, 200);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // form
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(494, 240);
            this.Controls.AddRange(new Control[] { this.label1, this.ddlPrinters, this.btnAdvanced, this.label7, this.txtName, this.label6, this.txtDescription, this.label3, this.label2, this.udRight, this.label5, this.udLeft, this.label4, this.udTop, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Print settings";
            this.Load += new EventHandler(this.PrintSettingsForm_Load);
            this.ResumeLayout(false);
        }
    }
}
