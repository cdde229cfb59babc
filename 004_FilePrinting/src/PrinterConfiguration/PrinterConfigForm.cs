/*
 * Provides a dialog for editing a list of printer entries and saving it to a config file. Each
 * entry pairs a real printer name with a visible name, an active flag and two orientation texts.
 * On load it fills the add-row combos and lists the existing entries from Helper.Printers,
 * converted to PlainPrintersConfig. Adds, in-place cell edits and checkbox toggles are first
 * applied to a deep-cloned copy of the list and checked for duplicate RealName and VisibleName
 * before they reach the list. The needClose flag records that something changed; it decides
 * whether Cancel asks before discarding and whether OK writes the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Entities.Enums;
using BrightIdeasSoftware;
using Entities.Configuration;
using Common;
using System.Drawing.Printing;
namespace PrinterConfiguration
{
    internal class PrinterConfigForm : Form
    {

        #region Private Variables
        /// <summary>
        /// Set by add, edit, toggle and delete; read by btnCancel_Click and SaveChange. It means
        /// "changes were made", not "the form must close".
        /// </summary>
        private bool needClose = false;
        private IContainer components = null;
        private GroupBox grpNewPrinter;
        private ComboBox cmbOrientation;
        private TextBox txtName;
        private Label lblOrientation;
        private Label lblSecondaryOrientation;
        private Label lblActive;
        private Label lblName;
        private ComboBox cmbPrinter;
        private Label lblPrinter;
        private Button btnAdd;
        private Button btnCancel;
        private Button btnOK;
        private ObjectListView lstPrinters;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumnPrinter;
        private OLVColumn olvColumnName;
        private OLVColumn olvColumnActive;
        private OLVColumn olvColumnSecondaryOrientation;
        private OLVColumn olvColumnOrientation;
        private CheckBox chkActive;
        private ComboBox cmbSecondaryOrientation;
        #endregion

        #region Constructors

        internal PrinterConfigForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Pivate/Protected Methods

        /// <summary>
        /// Configures the delete column and the combos before loading rows, so the first rows
        /// already render with the delete image.
        /// </summary>
        private void Printers_Load(object sender, EventArgs e)
        {
            this.Icon = MiriVio.Properties.Resources.printer;
            BindObjectListView();
            FillPrinters();
            FillUpControls();
            UpdateDataSourceOfObjectListView();
        }

        /// <summary>
        /// Turns olvColumn1 into a delete-button column: every row shows image 0 with empty text,
        /// and clicks on it are handled by lstPrinters_CellClick.
        /// </summary>
        private void BindObjectListView()
        {
            lstPrinters.CellClick += lstPrinters_CellClick;

            olvColumn1.IsEditable = false;

            olvColumn1.AspectGetter = delegate (object rowObject) { return ""; };

            ImageList printerStatuses = new ImageList();
            printerStatuses.ImageSize = new Size(18, 18);
            printerStatuses.TransparentColor = Color.Transparent;

            // Delete pic
            printerStatuses.Images.Add("delete", MiriVio.Properties.Resources.delete40);

            lstPrinters.SmallImageList = printerStatuses;

            // Index 0 is the "delete" image, the only one in the list.
            olvColumn1.ImageGetter = delegate (object rowObject) { return 0; };
            olvColumn1.AspectToStringConverter = delegate (object value) { return string.Empty; };
        }

        /// <summary>
        /// Lists installed printers in enumeration order; each Item's value is its position. Later
        /// code reads only cmbPrinter.Text.
        /// </summary>
        private void FillPrinters()
        {
            List<Item> source = new List<Item>();
            int index = 0;
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                source.Add(new Item(printer, index));
                index++;
            }

            // Clearing DataSource first lets DisplayMember and ValueMember be set before the list
            // is bound again.
            cmbPrinter.DataSource = null;
            cmbPrinter.DisplayMember = "Text";
            cmbPrinter.ValueMember = "Value";
            cmbPrinter.DataSource = source;
        }

        /// <summary>
        /// Both orientation combos are fed the same list of PlainOrientationEnum descriptions, with
        /// the enum's int as the value.
        /// </summary>
        private void FillUpControls()
        {

            #region Filling for Orientation lists
            List<Item> source = new List<Item>();
            foreach (PlainOrientationEnum orientationserv in Enum.GetValues(typeof(PlainOrientationEnum)))
            {
                source.Add(new Item(CommonMethods.GetDescription(orientationserv), (int)orientationserv));
            }
            #endregion

            cmbOrientation.DataSource = null;
            cmbOrientation.DisplayMember = "Text";
            cmbOrientation.ValueMember = "Value";
            cmbOrientation.DataSource = source;

            // Gives the secondary combo its own binding context. Without it, both combos bound to
            // the same list object would share one current position, and choosing in one would
            // change the other.
            cmbSecondaryOrientation.BindingContext = new BindingContext();
            cmbSecondaryOrientation.DataSource = null;
            cmbSecondaryOrientation.DisplayMember = "Text";
            cmbSecondaryOrientation.ValueMember = "Value";
            cmbSecondaryOrientation.DataSource = source;
        }

        /// <summary>
        /// Reloads rows from Helper.Printers and sorts by printer name descending, then visible
        /// name ascending.
        /// </summary>
        private void UpdateDataSourceOfObjectListView()
        {
            lstPrinters.Items.Clear();
            lstPrinters.Objects = null;

            lstPrinters.SetObjects(Helper.PrintersToPlainPrintersConfig(Helper.Printers));

            lstPrinters.PrimarySortColumn = olvColumnPrinter;
            lstPrinters.PrimarySortOrder = SortOrder.Descending;
            lstPrinters.SecondarySortColumn = olvColumnName;
            lstPrinters.SecondarySortOrder = SortOrder.Ascending;
            lstPrinters.Sort();
        }

        /// <summary>
        /// Stops at the first duplicate group, shows one message and returns false. RealName is
        /// checked before VisibleName, using default case-sensitive string equality. For example,
        /// two rows with RealName "A" report "A" and nothing further. Only the OK path passes
        /// existEventForBlank; for an empty list it asks for confirmation, and choosing Cancel
        /// returns false.
        /// </summary>
        bool ValidateBeforeSave(List<PlainPrintersConfig> Printers, bool existEventForBlank = false)
        {
            #region Check Printers Ducplicate
            foreach (var item in Printers.GroupBy(t => t.RealName).Where(t => t.Count() != 1))
            {
                CMessageBox.Show(string.Format(@"Can't save {0} printer which is already exist in List.", item.Key), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            #endregion

            #region Check Names Duplicate
            foreach (var item in Printers.GroupBy(t => t.VisibleName).Where(t => t.Count() != 1))
            {
                CMessageBox.Show(string.Format(@"Can't save {0} name which is already exist in List.", item.Key), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            #endregion

            if (existEventForBlank)
            {
                if (Printers.Count == 0)
                {
                    if (CMessageBox.Show("The printer list is empty. Do you want to continue?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return false;
                }
            }

            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Works on a deep clone so that a rejected add leaves the current rows untouched. If
            // the add passes, the clone becomes the list's new object set.
            List<PlainPrintersConfig> printers = (List<PlainPrintersConfig>)CommonMethods.DeepClone(this.lstPrinters.Objects.Cast<PlainPrintersConfig>().ToList());

            // cmbPrinter keeps the default editable style, so its Text can be typed and need not
            // match an installed printer.
            if (string.IsNullOrEmpty(cmbPrinter.Text) || string.IsNullOrEmpty(txtName.Text))
            {
                CMessageBox.Show("Please select a printer and enter a name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // chkActive maps to IsColorPrinter, cmbOrientation to PortraitDuplexText and
            // cmbSecondaryOrientation to LandscapeDuplexText.
            printers.Add(new PlainPrintersConfig
            {
                IsColorPrinter = chkActive.Checked,
                RealName = cmbPrinter.Text,
                VisibleName = txtName.Text,
                PortraitDuplexText = cmbOrientation.Text,
                LandscapeDuplexText = cmbSecondaryOrientation.Text
            });

            if (!ValidateBeforeSave(printers, false)) return;

            // Rebinds and applies the same two-level sort used on load.
            lstPrinters.Items.Clear();
            lstPrinters.Objects = null;
            lstPrinters.SetObjects(printers);
            lstPrinters.PrimarySortColumn = olvColumnPrinter;
            lstPrinters.PrimarySortOrder = SortOrder.Descending;
            lstPrinters.SecondarySortColumn = olvColumnName;
            lstPrinters.SecondarySortOrder = SortOrder.Ascending;
            lstPrinters.Sort();

            needClose = true;

            // Only the printer combo and the name box are reset; the checkbox and orientation
            // choices keep their values for the next add.
            if (cmbPrinter.Items.Count > 0)
                cmbPrinter.SelectedIndex = 0;
            else
                cmbPrinter.Text = "";

            txtName.Text = "";
        }

        /// <summary>
        /// Validates with the empty-list prompt, converts the rows back to Printers and saves.
        /// Setting DialogResult then closes the modal form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateBeforeSave(this.lstPrinters.Objects.Cast<PlainPrintersConfig>().ToList(), true)) return;

            SaveChange(Helper.PlainPrintersConfigToPrinters(this.lstPrinters.Objects.Cast<PlainPrintersConfig>().ToList()));

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, and WinForms applies that before
        /// this handler runs. With no changes the handler returns and the form closes as Cancel.
        /// Setting None when the user declines overrides that value and keeps the form open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!needClose) return;

            if (CMessageBox.Show("Changes were made. Do you want to discard them?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                DialogResult = DialogResult.Abort;
                Close();
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Applies the edit to a cloned row found by RealName, which ValidateBeforeSave keeps
        /// unique, then checks for duplicates. Setting e.Cancel keeps the old value. Orientation
        /// columns read the editor combo's Text rather than e.NewValue.
        /// </summary>
        private void lstPrinters_CellEditValidating(object sender, CellEditEventArgs e)
        {
            List<PlainPrintersConfig> printers = (List<PlainPrintersConfig>)CommonMethods.DeepClone(this.lstPrinters.Objects.Cast<PlainPrintersConfig>().ToList());
            var printer = printers.Find(p => p.RealName == ((PlainPrintersConfig)e.RowObject).RealName);

            if (e.Column == this.olvColumnOrientation)
            {
                printer.PortraitDuplexText = ((ComboBox)e.Control).Text;
            }
            else if (e.Column == this.olvColumnSecondaryOrientation)
            {
                printer.LandscapeDuplexText = ((ComboBox)e.Control).Text;
            }
            else if (e.Column == this.olvColumnPrinter)
            {
                printer.RealName = e.NewValue.ToString();
            }
            else if (e.Column == this.olvColumnName)
            {
                printer.VisibleName = e.NewValue.ToString();
            }

            if (!ValidateBeforeSave(printers, false))
            {
                e.Cancel = true;
                return;
            }

            if (e.Column == this.olvColumnOrientation || e.Column == this.olvColumnSecondaryOrientation)
            {
                // Only after validation passes does the combo's selected string become the value
                // ObjectListView writes to the row.
                e.NewValue = ((ComboBox)e.Control).SelectedItem;
            }

            needClose = true;
        }


        /// <summary>
        /// Skips writing when nothing changed; otherwise it overwrites the config file next to the
        /// executable with the serialized Printers.
        /// </summary>
        void SaveChange(Entities.Configuration.Printers Printer)
        {
            if (!needClose) return;

            string serialized = CommonMethods.Serialize(Printer);

            File.WriteAllText(Path.Combine(Application.StartupPath, CommonKeys.PRINTERS_CONFIG_FILE), serialized);
        }

        /// <summary>
        /// Re-sorting after an edit moves a renamed row to its sorted position.
        /// </summary>
        private void lstPrinters_CellEditFinished(object sender, CellEditEventArgs e)
        {
            lstPrinters.Sort();
        }

        /// <summary>
        /// On a DropDownList combo, setting Text to a value not in its items leaves SelectedItem
        /// null. Falling back to the cell's original value keeps the field from being blanked.
        /// </summary>
        private void lstPrinters_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.Column == olvColumnOrientation || e.Column == olvColumnSecondaryOrientation)
            {
                if (e.Control is ComboBox)
                {
                    ComboBox cb = (ComboBox)e.Control;
                    if (cb.SelectedItem == null)
                        cb.SelectedItem = e.Value;

                    e.NewValue = cb.SelectedItem;
                }
            }
        }

        /// <summary>
        /// Replaces the default text editor with a DropDownList for both orientation columns. Its
        /// items come from OrientationEnum descriptions, while the add-row combos use
        /// PlainOrientationEnum.
        /// </summary>
        private void lstPrinters_CellEditStarting(object sender, CellEditEventArgs e)
        {
            if (e.Column == olvColumnOrientation || e.Column == olvColumnSecondaryOrientation) //make it a dropdown list
            {
                ComboBox cb = new ComboBox();
                cb.Bounds = e.CellBounds;
                cb.Font = ((ObjectListView)sender).Font;
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (OrientationEnum orientation in Enum.GetValues(typeof(OrientationEnum)))
                {
                    cb.Items.Add(CommonMethods.GetDescription(orientation));
                }

                if (e.Column == olvColumnOrientation)
                    cb.Text = ((PlainPrintersConfig)e.RowObject).PortraitDuplexText;
                else
                    cb.Text = ((PlainPrintersConfig)e.RowObject).LandscapeDuplexText;

                e.Control = cb;
            }
        }


        /// <summary>
        /// Follows the same clone-and-validate pattern as cell edits. IsColorPrinter takes no part
        /// in the duplicate checks, so this validation fails only if duplicates already exist. On
        /// success the value is written straight into the real row object.
        /// </summary>
        private void lstPrinters_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            if (e.Column != olvColumnActive) return;

            List<PlainPrintersConfig> printers = (List<PlainPrintersConfig>)CommonMethods.DeepClone(this.lstPrinters.Objects.Cast<PlainPrintersConfig>().ToList());
            PlainPrintersConfig plainPrinterConfig = printers.Find(p => p.RealName == ((PlainPrintersConfig)e.RowObject).RealName);

            plainPrinterConfig.IsColorPrinter = e.NewValue == CheckState.Checked;

            if (!ValidateBeforeSave(printers, false))
            {
                e.Canceled = true;
                return;
            }

            ((PlainPrintersConfig)e.RowObject).IsColorPrinter = e.NewValue == CheckState.Checked;
            needClose = true;
        }


        /// <summary>
        /// Outlines editable cells with a 2-pixel border in the configured colour. The delete
        /// column is excluded. This handler needs UseCellFormatEvents, which is set in
        /// InitializeComponent.
        /// </summary>
        private void lstPrinters_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Column.IsEditable && e.Column != olvColumn1)
            {
                //Highlight editable cell
                e.SubItem.Decoration = new CellBorderDecoration
                {
                    BorderPen = new Pen(Helper.GeneralConfiguration.BorderColor, 2),
                    FillBrush = null,
                    BoundsPadding = Size.Empty,
                    CornerRounding = 0f,
                };
            }
        }

        /// <summary>
        /// Any click in the delete column removes that row at once, with no prompt or validation.
        /// </summary>
        private void lstPrinters_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Column != olvColumn1) return;

            lstPrinters.RemoveObject(((OLVListItem)e.Item).RowObject);
            needClose = true;
        }

        #endregion

        #region Protect/Pivate Methods


        protected override void Dispose(bool disposing)
        {
            if (disposing == true && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Cells enter edit mode on a single click. OK is the AcceptButton and Cancel is the
        /// CancelButton, so Enter and Esc trigger their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpNewPrinter = new System.Windows.Forms.GroupBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.cmbSecondaryOrientation = new System.Windows.Forms.ComboBox();
            this.cmbOrientation = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.lblSecondaryOrientation = new System.Windows.Forms.Label();
            this.lblActive = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lstPrinters = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnPrinter = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnActive = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnSecondaryOrientation = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnOrientation = new BrightIdeasSoftware.OLVColumn();
            this.grpNewPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPrinters)).BeginInit();
            this.SuspendLayout();
            // 
            // grpNewPrinter
            // 
            this.grpNewPrinter.Controls.Add(this.chkActive);
            this.grpNewPrinter.Controls.Add(this.cmbSecondaryOrientation);
            this.grpNewPrinter.Controls.Add(this.cmbOrientation);
            this.grpNewPrinter.Controls.Add(this.txtName);
            this.grpNewPrinter.Controls.Add(this.lblOrientation);
            this.grpNewPrinter.Controls.Add(this.lblSecondaryOrientation);
            this.grpNewPrinter.Controls.Add(this.lblActive);
            this.grpNewPrinter.Controls.Add(this.lblName);
            this.grpNewPrinter.Controls.Add(this.cmbPrinter);
            this.grpNewPrinter.Controls.Add(this.lblPrinter);
            this.grpNewPrinter.Controls.Add(this.btnAdd);
            this.grpNewPrinter.Location = new System.Drawing.Point(12, 12);
            this.grpNewPrinter.Name = "grpNewPrinter";
            this.grpNewPrinter.Size = new System.Drawing.Size(776, 65);
            this.grpNewPrinter.TabIndex = 0;
            this.grpNewPrinter.TabStop = false;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(409, 41);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(15, 14);
            this.chkActive.TabIndex = 2;
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // cmbSecondaryOrientation
            // 
            this.cmbSecondaryOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondaryOrientation.FormattingEnabled = true;
            this.cmbSecondaryOrientation.Location = new System.Drawing.Point(452, 37);
            this.cmbSecondaryOrientation.Name = "cmbSecondaryOrientation";
            this.cmbSecondaryOrientation.Size = new System.Drawing.Size(109, 21);
            this.cmbSecondaryOrientation.TabIndex = 3;
            // 
            // cmbOrientation
            // 
            this.cmbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrientation.FormattingEnabled = true;
            this.cmbOrientation.Location = new System.Drawing.Point(570, 37);
            this.cmbOrientation.Name = "cmbOrientation";
            this.cmbOrientation.Size = new System.Drawing.Size(109, 21);
            this.cmbOrientation.TabIndex = 4;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(201, 37);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblOrientation
            // 
            this.lblOrientation.AutoSize = true;
            this.lblOrientation.Location = new System.Drawing.Point(567, 16);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(112, 13);
            this.lblOrientation.TabIndex = 7;
            this.lblOrientation.Text = "Orientation";
            // 
            // lblSecondaryOrientation
            // 
            this.lblSecondaryOrientation.AutoSize = true;
            this.lblSecondaryOrientation.Location = new System.Drawing.Point(449, 16);
            this.lblSecondaryOrientation.Name = "lblSecondaryOrientation";
            this.lblSecondaryOrientation.Size = new System.Drawing.Size(100, 13);
            this.lblSecondaryOrientation.TabIndex = 6;
            this.lblSecondaryOrientation.Text = "Secondary orientation";
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(388, 16);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(57, 13);
            this.lblActive.TabIndex = 5;
            this.lblActive.Text = "Active";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(198, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(77, 13);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Location = new System.Drawing.Point(15, 37);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(180, 21);
            this.cmbPrinter.TabIndex = 0;
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(12, 16);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(93, 13);
            this.lblPrinter.TabIndex = 2;
            this.lblPrinter.Text = "Printer";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(695, 36);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(658, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 49);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(522, 438);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(130, 49);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lstPrinters
            // 
            this.lstPrinters.AllColumns.Add(this.olvColumn1);
            this.lstPrinters.AllColumns.Add(this.olvColumnPrinter);
            this.lstPrinters.AllColumns.Add(this.olvColumnName);
            this.lstPrinters.AllColumns.Add(this.olvColumnActive);
            this.lstPrinters.AllColumns.Add(this.olvColumnSecondaryOrientation);
            this.lstPrinters.AllColumns.Add(this.olvColumnOrientation);
            this.lstPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPrinters.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            this.lstPrinters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumnPrinter,
            this.olvColumnName,
            this.olvColumnActive,
            this.olvColumnSecondaryOrientation,
            this.olvColumnOrientation});
            this.lstPrinters.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstPrinters.FullRowSelect = true;
            this.lstPrinters.HideSelection = false;
            this.lstPrinters.Location = new System.Drawing.Point(12, 86);
            this.lstPrinters.Name = "lstPrinters";
            this.lstPrinters.ShowGroups = false;
            this.lstPrinters.Size = new System.Drawing.Size(776, 346);
            this.lstPrinters.TabIndex = 3;
            this.lstPrinters.UseCellFormatEvents = true;
            this.lstPrinters.UseCompatibleStateImageBehavior = false;
            this.lstPrinters.View = System.Windows.Forms.View.Details;
            this.lstPrinters.CellEditFinished += new BrightIdeasSoftware.CellEditEventHandler(this.lstPrinters_CellEditFinished);
            this.lstPrinters.CellEditFinishing += new BrightIdeasSoftware.CellEditEventHandler(this.lstPrinters_CellEditFinishing);
            this.lstPrinters.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.lstPrinters_CellEditStarting);
            this.lstPrinters.CellEditValidating += new BrightIdeasSoftware.CellEditEventHandler(this.lstPrinters_CellEditValidating);
            this.lstPrinters.SubItemChecking += new System.EventHandler<BrightIdeasSoftware.SubItemCheckingEventArgs>(this.lstPrinters_SubItemChecking);
            this.lstPrinters.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.lstPrinters_FormatCell);
            // 
            // olvColumn1
            // 
            this.olvColumn1.Groupable = false;
            this.olvColumn1.IsEditable = false;
            this.olvColumn1.Sortable = false;
            this.olvColumn1.Text = "";
            this.olvColumn1.Width = 30;
            // 
            // olvColumnPrinter
            // 
            this.olvColumnPrinter.AspectName = "RealName";
            this.olvColumnPrinter.Text = "Printer";
            this.olvColumnPrinter.Width = 130;
            // 
            // olvColumnName
            // 
            this.olvColumnName.AspectName = "VisibleName";
            this.olvColumnName.Text = "Name";
            this.olvColumnName.Width = 130;
            // 
            // olvColumnActive
            // 
            this.olvColumnActive.AspectName = "IsColorPrinter";
            this.olvColumnActive.CheckBoxes = true;
            this.olvColumnActive.Text = "Active";
            this.olvColumnActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumnActive.Width = 130;
            // 
            // olvColumnSecondaryOrientation
            // 
            this.olvColumnSecondaryOrientation.AspectName = "LandscapeDuplexText";
            this.olvColumnSecondaryOrientation.AspectToStringFormat = "";
            this.olvColumnSecondaryOrientation.Text = "Secondary orientation";
            this.olvColumnSecondaryOrientation.Width = 130;
            // 
            // olvColumnOrientation
            // 
            this.olvColumnOrientation.AspectName = "PortraitDuplexText";
            this.olvColumnOrientation.AspectToStringFormat = "";
            this.olvColumnOrientation.Text = "Orientation";
            this.olvColumnOrientation.Width = 130;
            // 
            // PrinterConfigForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(800, 499);
            this.Controls.Add(this.grpNewPrinter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstPrinters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PrinterConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printers";
            this.Load += new System.EventHandler(this.Printers_Load);
            this.grpNewPrinter.ResumeLayout(false);
            this.grpNewPrinter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPrinters)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
