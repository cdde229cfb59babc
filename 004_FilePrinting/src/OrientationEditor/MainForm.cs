using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Common;
using Entities.Configuration;

namespace OrientationEditor
{
    /// <summary>
    /// Edits the orientation rules (how many pages go on a sheet, in which orientation) and saves
    /// them to the file Helper reads, as the other setup dialogs do with theirs.
    /// </summary>
    internal class MainForm : Form
    {
        private readonly ObjectListView lstOrientations = new ObjectListView();
        private readonly ComboBox cmbOriginal = new ComboBox();
        private readonly ComboBox cmbDestination = new ComboBox();
        private readonly NumericUpDown udCols = new NumericUpDown();
        private readonly NumericUpDown udRows = new NumericUpDown();
        private readonly Button btnAdd = new Button();
        private readonly Button btnDelete = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        internal MainForm()
        {
            InitializeComponent();
            lstOrientations.SetObjects(Helper.OrientationConfigToPlainOrientation(Helper.OrientationConfiguration));
        }

        private List<PlainOrientationConfig> Rules => lstOrientations.Objects.Cast<PlainOrientationConfig>().ToList();

        private void btnAdd_Click(object sender, EventArgs e)
        {
            List<PlainOrientationConfig> rules = Rules;
            rules.Add(new PlainOrientationConfig
            {
                OriginalOrientation = (PlainOrientationEnum)cmbOriginal.SelectedItem,
                Cols = (int)udCols.Value,
                Rows = (int)udRows.Value,
                DestinationOrientation = (PlainOrientationEnum)cmbDestination.SelectedItem,
            });
            if (!IsValid(rules))
                return;
            lstOrientations.SetObjects(rules);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstOrientations.SelectedObject != null)
                lstOrientations.RemoveObject(lstOrientations.SelectedObject);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<PlainOrientationConfig> rules = Rules;
            if (!IsValid(rules))
                return;
            string serialized = CommonMethods.Serialize(Helper.PlainOrientationsToOrientationConfig(rules));
            File.WriteAllText(Path.Combine(Application.StartupPath, CommonKeys.ORIENTATIONS_CONFIG_FILE), serialized);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// A rule needs at least one column and one row, and one original orientation has one
        /// rule per layout.
        /// </summary>
        private static bool IsValid(List<PlainOrientationConfig> rules)
        {
            if (rules.Any(r => r.Cols < 1 || r.Rows < 1))
            {
                CMessageBox.Show("Columns and rows must be at least 1.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (rules.GroupBy(r => new { r.OriginalOrientation, r.Cols, r.Rows }).Any(g => g.Count() > 1))
            {
                CMessageBox.Show("That layout already has a rule for this orientation.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            OLVColumn[] columns =
            {
                new OLVColumn("Original", nameof(PlainOrientationConfig.OriginalOrientation)) { Width = 110 },
                new OLVColumn("Columns", nameof(PlainOrientationConfig.Cols)) { Width = 80 },
                new OLVColumn("Rows", nameof(PlainOrientationConfig.Rows)) { Width = 80 },
                new OLVColumn("Pages per sheet", nameof(PlainOrientationConfig.Pagesperpage)) { Width = 110 },
                new OLVColumn("Printed", nameof(PlainOrientationConfig.DestinationOrientation)) { Width = 110 },
            };
            lstOrientations.AllColumns.AddRange(columns);
            lstOrientations.Columns.AddRange(columns);
            lstOrientations.FullRowSelect = true;
            lstOrientations.Location = new Point(12, 12);
            lstOrientations.Size = new Size(520, 220);
            foreach (ComboBox combo in new[] { cmbOriginal, cmbDestination })
            {
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Items.AddRange(Enum.GetValues(typeof(PlainOrientationEnum)).Cast<object>().ToArray());
                combo.SelectedIndex = 0;
                combo.Size = new Size(100, 21);
            }
            foreach (NumericUpDown count in new[] { udCols, udRows })
            {
                count.Minimum = 1;
                count.Maximum = 16;
                count.Size = new Size(60, 20);
            }
            cmbOriginal.Location = new Point(12, 245);
            udCols.Location = new Point(120, 245);
            udRows.Location = new Point(190, 245);
            cmbDestination.Location = new Point(260, 245);
            btnAdd.Location = new Point(370, 243);
            btnAdd.Text = "Add";
            btnAdd.Click += btnAdd_Click;
            btnDelete.Location = new Point(452, 243);
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            btnOK.Location = new Point(370, 285);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(452, 285);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lstOrientations, cmbOriginal, udCols, udRows, cmbDestination, btnAdd, btnDelete, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(544, 320);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Orientations";
            Icon = MiriVio.Properties.Resources.printer;
        }
    }
}
