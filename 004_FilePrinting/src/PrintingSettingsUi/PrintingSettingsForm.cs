/*
 * A modal dialog that lists the advanced printing settings in an ObjectListView and lets the user
 * add, edit, copy, delete and inline-edit them before saving. The constructor stores a deep clone
 * of the shared configuration in a field. LoadSettings rebinds the list from that field, and add,
 * edit and copy each rebuild the field from the list's current objects before calling it. The
 * modified flag, set by every editing path, decides whether cancelling asks for confirmation and
 * whether saving writes the config file. Saving validates names and errors, deletes settings files
 * no longer referenced, writes the JSON file and closes with OK.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using PrintSettings;
using MiriVio.Properties;


namespace PrintingSettingsUi
{
    internal class PrintingSettingsForm : Form
    {
        /// <summary>
        /// Becomes true on any change. While it is false, Cancel closes without asking and
        /// WriteToJsonFile writes nothing.
        /// </summary>
        private bool modified = false;
        /// <summary>
        /// Starts as an empty configuration, so the form still works when no shared configuration
        /// exists.
        /// </summary>
        private Entities.Configuration.AdvPrintingConfig configuration = new Entities.Configuration.AdvPrintingConfig();
        private IContainer components = null;

        internal PrintingSettingsForm()
        {
            InitializeComponent();

            if (Entities.Configuration.Helper.AdvPrintingConfiguration is null) { return; }

            // The form keeps the result of DeepClone, not the shared object, so list edits change
            // this copy until the user saves.
            this.configuration = (Entities.Configuration.AdvPrintingConfig)Common.CommonMethods.DeepClone(Entities.Configuration.Helper.AdvPrintingConfiguration);
        }


        #region Designer

        private GroupBox groupBox;
        private Button copyButton;
        private Button editButton;
        private Button addButton;
        private Button cancelButton;
        private Button saveButton;
        private ObjectListView olvSettings;
        private OLVColumn olcDelete;
        private OLVColumn olcWarning;
        private OLVColumn olcNames;
        private OLVColumn olcPrinters;
        private OLVColumn olcPageFrom;
        private OLVColumn olcPageTo;
        private OLVColumn olcCopies;
        private OLVColumn olcPaperSource;


        /// <summary>
        /// Page-from, page-to and copies are added to AllColumns but not to Columns, and have
        /// IsVisible false, so they start hidden. Only five columns are shown.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox = new GroupBox();
            copyButton = new Button();
            editButton = new Button();
            addButton = new Button();
            cancelButton = new Button();
            saveButton = new Button();
            olvSettings = new ObjectListView();
            olcDelete = new OLVColumn();
            olcWarning = new OLVColumn();
            olcNames = new OLVColumn();
            olcPrinters = new OLVColumn();
            olcPageFrom = new OLVColumn();
            olcPageTo = new OLVColumn();
            olcCopies = new OLVColumn();
            olcPaperSource = new OLVColumn();
            groupBox.SuspendLayout();
            ((ISupportInitialize)olvSettings).BeginInit();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(copyButton);
            groupBox.Controls.Add(editButton);
            groupBox.Controls.Add(addButton);
            groupBox.Location = new Point(12, 12);
            groupBox.Name = "groupBox";
            groupBox.Size = new Size(776, 39);
            groupBox.TabIndex = 0;
            groupBox.TabStop = false;
            // 
            // copyButton
            // 
            copyButton.Location = new Point(533, 10);
            copyButton.Name = "copyButton";
            copyButton.Size = new Size(75, 23);
            copyButton.TabIndex = 0;
            copyButton.Text = LookupString(16404);
            copyButton.UseVisualStyleBackColor = true;
            copyButton.Click += CopyButton_Click;
            // 
            // editButton
            // 
            editButton.Location = new Point(614, 9);
            editButton.Name = "editButton";
            editButton.Size = new Size(75, 23);
            editButton.TabIndex = 1;
            editButton.Text = LookupString(16442);
            editButton.UseVisualStyleBackColor = true;
            editButton.Click += EditButton_Click;
            // 
            // addButton
            // 
            addButton.Location = new Point(695, 10);
            addButton.Name = "addButton";
            addButton.Size = new Size(75, 23);
            addButton.TabIndex = 2;
            addButton.Text = LookupString(4534);
            addButton.UseVisualStyleBackColor = true;
            addButton.Click += AddButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(658, 438);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(130, 49);
            cancelButton.TabIndex = 3;
            cancelButton.Text = LookupString(16474);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButton_Click;
            // 
            // saveButton
            // 
            saveButton.Location = new Point(522, 438);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(130, 49);
            saveButton.TabIndex = 2;
            saveButton.Text = LookupString(16496);
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += SaveButton_Click;
            // 
            // olvSettings
            // 
            olvSettings.AllColumns.Add(olcDelete);
            olvSettings.AllColumns.Add(olcWarning);
            olvSettings.AllColumns.Add(olcNames);
            olvSettings.AllColumns.Add(olcPrinters);
            olvSettings.AllColumns.Add(olcPageFrom);
            olvSettings.AllColumns.Add(olcPageTo);
            olvSettings.AllColumns.Add(olcCopies);
            olvSettings.AllColumns.Add(olcPaperSource);
            olvSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            olvSettings.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            olvSettings.Columns.AddRange(new ColumnHeader[] { olcDelete, olcWarning, olcNames, olcPrinters, olcPaperSource });
            olvSettings.Cursor = Cursors.Default;
            olvSettings.FullRowSelect = true;
            olvSettings.HideSelection = false;
            olvSettings.Location = new Point(12, 57);
            olvSettings.MultiSelect = false;
            olvSettings.Name = "olvSettings";
            olvSettings.ShowGroups = false;
            olvSettings.Size = new Size(776, 375);
            olvSettings.TabIndex = 1;
            olvSettings.UseCellFormatEvents = true;
            olvSettings.UseCompatibleStateImageBehavior = false;
            olvSettings.View = View.Details;
            olvSettings.CellEditFinished += olvSettings_CellEditFinished;
            olvSettings.CellEditFinishing += olvSettings_CellEditFinishing;
            olvSettings.CellEditStarting += olvSettings_CellEditStarting;
            olvSettings.CellEditValidating += olvSettings_CellEditValidating;
            olvSettings.FormatCell += olvSettings_FormatCell;
            olvSettings.FormatRow += olvSettings_FormatRow;
            // 
            // olcDelete
            // 
            olcDelete.Groupable = false;
            olcDelete.IsEditable = false;
            olcDelete.Sortable = false;
            olcDelete.Text = "";
            olcDelete.Width = 30;
            // 
            // olcWarning
            // 
            olcWarning.Groupable = false;
            olcWarning.IsEditable = false;
            olcWarning.Sortable = false;
            olcWarning.Text = "";
            olcWarning.TextAlign = HorizontalAlignment.Center;
            olcWarning.Width = 30;
            // 
            // olcNames
            // 
            olcNames.AspectName = nameof(Entities.Configuration.PrintingSetting.Name);
            olcNames.Groupable = false;
            olcNames.Sortable = false;
            olcNames.Text = "Copy Configuration Name";
            olcNames.Width = 130;
            // 
            // olcPrinters
            // 
            olcPrinters.AspectName = nameof(Entities.Configuration.PrintingSetting.Printer);
            olcPrinters.Groupable = false;
            olcPrinters.Sortable = false;
            olcPrinters.Text = "Printer";
            olcPrinters.Width = 130;
            // 
            // olcPageFrom
            // 
            olcPageFrom.AspectName = nameof(Entities.Configuration.PrintingSetting.PageFrom);
            olcPageFrom.AspectToStringFormat = LookupString(606);
            olcPageFrom.DisplayIndex = 4;
            olcPageFrom.Groupable = false;
            olcPageFrom.IsVisible = false;
            olcPageFrom.Sortable = false;
            olcPageFrom.Text = "Page range(from)";
            olcPageFrom.TextAlign = HorizontalAlignment.Center;
            olcPageFrom.Width = 100;
            // 
            // olcPageTo
            // 
            olcPageTo.AspectName = nameof(Entities.Configuration.PrintingSetting.PageTo);
            olcPageTo.AspectToStringFormat = LookupString(606);
            olcPageTo.DisplayIndex = 5;
            olcPageTo.Groupable = false;
            olcPageTo.IsVisible = false;
            olcPageTo.Sortable = false;
            olcPageTo.Text = "Page range(to)";
            olcPageTo.TextAlign = HorizontalAlignment.Center;
            olcPageTo.Width = 100;
            // 
            // olcCopies
            // 
            olcCopies.AspectName = nameof(Entities.Configuration.PrintingSetting.Copies);
            olcCopies.AspectToStringFormat = LookupString(606);
            olcCopies.DisplayIndex = 6;
            olcCopies.Groupable = false;
            olcCopies.IsVisible = false;
            olcCopies.Sortable = false;
            olcCopies.Text = "Copies";
            olcCopies.TextAlign = HorizontalAlignment.Center;
            olcCopies.Width = 100;
            // 
            // olcPaperSource
            // 
            olcPaperSource.AspectName = nameof(Entities.Configuration.PrintingSetting.PaperSource);
            olcPaperSource.Groupable = false;
            olcPaperSource.Sortable = false;
            olcPaperSource.Text = "Paper Source";
            olcPaperSource.Width = 260;
            // 
            // PrintingSettingsForm
            // 
            AcceptButton = saveButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(800, 499);
            Controls.Add(groupBox);
            Controls.Add(cancelButton);
            Controls.Add(saveButton);
            Controls.Add(olvSettings);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "PrintingSettingsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Printer Settings";
            Load += PrintingSettingsForm_Load;
            groupBox.ResumeLayout(false);
            ((ISupportInitialize)olvSettings).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// SetupColumns must run before LoadSettings so the delete and warning getters exist when
        /// rows are first built.
        /// </summary>
        private void PrintingSettingsForm_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.printer;

            this.SetupColumns();

            this.LoadSettings();
        }

        private void SetupColumns()
        {
            this.olvSettings.CellClick += olvSettings_CellClick;

            this.olcDelete.IsEditable = false;
            // The delete column needs a non-null aspect so the row draws its image. The converter
            // below then blanks the text, leaving only the icon.
            this.olcDelete.AspectGetter = (_) => LookupString(24808);

            var images = new ImageList();
            images.ImageSize = new Size(18, 18);
            images.TransparentColor = Color.Transparent;
            images.Images.Add(LookupString(7146), Resources.delete40);

            this.olvSettings.SmallImageList = images;

            // Index 0 is the delete image, the first one added to the list.
            this.olcDelete.ImageGetter = (_) => 0;
            this.olcDelete.AspectToStringConverter = (_) => string.Empty;

            // The warning image is added second, so it has index 1. FormatRow relies on that
            // index.
            images.Images.Add(LookupString(7164), Resources.Warning_icon);

            this.olcWarning.IsEditable = false;
            this.olcWarning.AspectGetter = (_) => LookupString(3110);
            // By default the warning column shows no image (-1). FormatRow switches it to index 1
            // only for rows with errors.
            this.olcWarning.ImageGetter = (_) => -1;
            this.olcWarning.AspectToStringConverter = (_) => string.Empty;
        }

        /// <summary>
        /// Clears and rebinds the list from the configuration field, then sorts by printer
        /// descending and by name ascending. Add, edit and copy call it after replacing the field.
        /// </summary>
        private void LoadSettings()
        {
            this.olvSettings.Items.Clear();
            this.olvSettings.Objects = null;

            this.olvSettings.SetObjects(this.configuration.PrintingSettings);

            this.olvSettings.PrimarySortColumn = this.olcPrinters;
            this.olvSettings.PrimarySortOrder = SortOrder.Descending;
            this.olvSettings.SecondarySortColumn = this.olcNames;
            this.olvSettings.SecondarySortOrder = SortOrder.Ascending;

            this.olvSettings.Sort();
        }

        private void olvSettings_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Gives every editable column, except delete, a 2-pixel border in the configured
            // border colour. This marks cells that a single click will edit.
            if (e.Column.IsEditable && e.Column != this.olcDelete)
            {
                CellBorderDecoration border = new CellBorderDecoration()
                {
                    BorderPen = new Pen(Entities.Configuration.Helper.GeneralConfiguration.BorderColor, 2f),
                    FillBrush = null,
                    BoundsPadding = Size.Empty,
                    CornerRounding = 0f,
                };

                e.SubItem.Decoration = border;
            }
        }

        private void olvSettings_FormatRow(object sender, FormatRowEventArgs e)
        {
            // A row with errors is drawn in dark red. Its second subitem, the warning column, gets
            // image index 1 by setting a property looked up by name through reflection.
            var setting = (Entities.Configuration.PrintingSetting)e.Model;

            if (setting.HasErrors)
            {
                e.Item.ForeColor = Color.DarkRed;

                var subitem = (OLVListSubItem)e.Item.SubItems[1];

                subitem.GetType().GetProperty(LookupString(10142)).SetValue(subitem, 1, null);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            var configurations = this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList();

            // The save stops here if a name is duplicated or any setting has errors, before any
            // file is deleted or written.
            if (!this.CheckForDuplicates(configurations, true))
            {
                return;
            }

            var directory = Path.Combine(Application.StartupPath, CommonKeys.PRINTING_SETTINGS_DIR);

            // Deletes every file in the settings directory whose name without extension matches no
            // setting's FileName. For example, a file "x.ext" goes when no setting has FileName
            // "x". This runs even when nothing was modified.
            foreach (var file in Directory.GetFiles(directory))
            {
                if (configurations.Find((ps) => ps.FileName == Path.GetFileNameWithoutExtension(file)) is null)
                {
                    File.Delete(file);
                }
            }

            // WriteToJsonFile returns early when nothing was modified, so an unchanged form writes
            // no file.
            this.WriteToJsonFile(new Entities.Configuration.AdvPrintingConfig()
            {
                PrintingSettings = this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList(),
            });

            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private bool CheckForDuplicates(List<Entities.Configuration.PrintingSetting> configurations, bool checkErrors = false)
        {
            // Groups by Name and reports only the first duplicated group. Names A, B, A show
            // "Duplicate name: 'A'" and return false.
            foreach (var item in configurations.GroupBy((Entities.Configuration.PrintingSetting t) => t.Name).Where((t) => t.Count() > 1))
            {
                MessageBox.Show($"Duplicate name: '{item.Key}'", "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                return false;
            }


            // When asked, also rejects the list if any setting has errors. It shows each such
            // setting's Info on its own line.
            if (checkErrors)
            {
                if (configurations.Find((s) => s.HasErrors) is not null)
                {
                    var message = string.Join("\n", configurations.Where((s) => s.HasErrors).Select((_) => _.Info));

                    MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                    return false;
                }
            }

            return true;
        }

        private void WriteToJsonFile(Entities.Configuration.AdvPrintingConfig settings)
        {
            if (!this.modified) { return; }

            var file = Common.CommonMethods.Serialize(settings);

            File.WriteAllText(Path.Combine(Application.StartupPath, CommonKeys.ADV_PRINTING_CONFIG_FILE), file);
        }

        /// <summary>
        /// The Cancel button carries DialogResult.Cancel, so an unmodified form simply closes. When
        /// modified, OK closes the form with Abort. Otherwise, setting None keeps the form open.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (this.modified)
            {
                var result = MessageBox.Show(LookupString(16066), LookupString(16144), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    this.DialogResult = DialogResult.Abort;

                    this.Close();
                }
                else
                {
                    this.DialogResult = DialogResult.None;
                }
            }
        }

        private void olvSettings_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // Printer cells are edited with a drop-down list of installed printers. It starts at
            // the row's current printer, or at the first printer when the row has none.
            if (e.Column == this.olcPrinters)
            {
                ComboBox box = new ComboBox();

                box.Bounds = e.CellBounds;
                box.Font = ((ObjectListView)sender).Font;
                box.DropDownStyle = ComboBoxStyle.DropDownList;
                box.DropDownWidth = 250;

                foreach (string item in PrinterSettings.InstalledPrinters)
                {
                    box.Items.Add(item);
                }

                if (!string.IsNullOrEmpty(((Entities.Configuration.PrintingSetting)e.RowObject).Printer))
                {
                    box.Text = ((Entities.Configuration.PrintingSetting)e.RowObject).Printer;
                }
                else if (box.Items.Count > 0)
                {
                    box.SelectedIndex = 0;
                }

                e.Control = box;

                return;
            }

            // The numeric columns use a NumericUpDown editor supplied by the list, limited here to
            // 0 through 1000.
            if (e.Column == this.olcCopies || e.Column == this.olcPageTo || e.Column == this.olcPageFrom)
            {
                var editor = (NumericUpDown)e.Control;

                editor.Minimum = 0;
                editor.Maximum = 1_000;

                editor.KeyPress += NumericEditor_KeyPress;
            }
        }

        /// <summary>
        /// Lets both '.' and ',' type the current culture's decimal separator. With a ','
        /// separator, pressing '.' inserts ','.
        /// </summary>
        private static void NumericEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            var c = e.KeyChar;

            if (c == '.' || c == ',')
            {
                e.KeyChar = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0];
            }
        }

        private void olvSettings_CellEditValidating(object sender, CellEditEventArgs e)
        {
            // Validation runs on a cloned list, so a rejected edit leaves the real row objects
            // untouched.
            var configurations = (List<Entities.Configuration.PrintingSetting>)Common.CommonMethods.DeepClone(this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList());

            var setting = configurations.Find((p) => p.ID == ((Entities.Configuration.PrintingSetting)e.RowObject).ID);

            // Only the printer column's pending value is copied into the clone. Other columns are
            // checked with their current values.
            if (e.Column == this.olcPrinters)
            {
                setting.Printer = ((ComboBox)e.Control).Text;
            }

            if (!this.CheckForDuplicates(configurations))
            {
                e.Cancel = true;

                return;
            }

            // When valid, the combo's selected item becomes the value written back to the row.
            if (e.Column == this.olcPrinters)
            {
                e.NewValue = ((ComboBox)e.Control).SelectedItem;
            }

            this.modified = true;
        }

        private void olvSettings_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // Only the printer combo needs extra handling. Other editors keep the value the list
            // produced.
            if (e.Column != this.olcPrinters) { return; }

            if (!(e.Control is ComboBox)) { return; }

            var box = (ComboBox)e.Control;

            // With nothing selected, the combo falls back to the cell's original value, so the
            // printer is not cleared.
            if (box.SelectedItem == null)
            {
                box.SelectedItem = e.Value;
            }

            e.NewValue = box.SelectedItem;
        }

        private void olvSettings_CellEditFinished(object sender, CellEditEventArgs e)
        {
            // Re-sorts because an edited printer or name can change the row's position.
            this.olvSettings.Sort();
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            if (this.olvSettings.SelectedObject is null) { return; }

            // The flag is set before the file check, so a failed copy still counts as a change.
            this.modified = true;

            var directory = Path.Combine(Application.StartupPath, CommonKeys.PRINTING_SETTINGS_DIR);

            var selected = (Entities.Configuration.PrintingSetting)this.olvSettings.SelectedObject;

            if (!File.Exists(selected.FullFilePath))
            {
                MessageBox.Show(LookupString(16158), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }

            var copy = new Entities.Configuration.PrintingSetting();
            copy.PaperSource = selected.PaperSource;
            // The copy takes the selected row's fields, and its name gets a suffix from the string
            // table. It gets a new file named after a new GUID, filled by copying the selected
            // settings file.
            copy.Name = string.Concat(selected.Name, LookupString(16358));
            copy.Printer = selected.Printer;
            copy.PageFrom = selected.PageFrom;
            copy.PageTo = selected.PageTo;
            copy.Copies = selected.Copies;

            var path = (string)Common.CommonMethods.GetNewFilePath((string)Common.CommonMethods.GetNewGuid(), CommonKeys.ADV_SETTINGS_EXTENSION, directory);

            copy.FileName = Path.GetFileNameWithoutExtension(path);

            File.Copy(selected.FullFilePath, path);

            // The copy is appended to the list's current objects, becomes the configuration field
            // and is rebound. It is then found by ID, selected and scrolled into view.
            var configurations = this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList();
            configurations.Add(copy);

            this.configuration = new Entities.Configuration.AdvPrintingConfig()
            {
                PrintingSettings = configurations,
            };

            this.LoadSettings();

            int index = this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList().FindLastIndex((t) => t.ID == copy.ID);

            this.olvSettings.SelectedIndex = index;
            this.olvSettings.EnsureVisible(index);
            this.olvSettings.Focus();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            if (this.olvSettings.SelectedObject is null) { return; }

            var setting = (Entities.Configuration.PrintingSetting)this.olvSettings.SelectedObject;

            // The selected setting is passed to PrintSettingsForm. On OK, the object it returns
            // replaces the first list entry with the same ID. If no entry matches, nothing is
            // replaced.
            var edit = new PrintSettingsForm();
            edit.wXAAvun62l = setting;

            if (edit.ShowDialog() != DialogResult.OK) { return; }

            this.modified = true;

            var edited = (Entities.Configuration.PrintingSetting)edit.wXAAvun62l;

            var configurations = this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList();

            for (int i = 0; i < configurations.Count(); i++)
            {
                if (configurations[i].ID == edited.ID)
                {
                    configurations[i] = edited;

                    break;
                }
            }

            this.configuration = new Entities.Configuration.AdvPrintingConfig()
            {
                PrintingSettings = configurations,
            };

            this.LoadSettings();

            int index = this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList().FindLastIndex((t) => t.ID == edited.ID);

            this.olvSettings.SelectedIndex = index;
            this.olvSettings.EnsureVisible(index);
            this.olvSettings.Focus();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // A new PrintSettingsForm is opened with no setting. On OK, its returned object is
            // appended, the list is rebound, and the new row is selected by ID.
            var add = new PrintSettingsForm();

            if (add.ShowDialog() != DialogResult.OK) { return; }

            this.modified = true;

            var added = (Entities.Configuration.PrintingSetting)add.wXAAvun62l;

            var configurations = this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList();
            configurations.Add(added);

            this.configuration = new Entities.Configuration.AdvPrintingConfig()
            {
                PrintingSettings = configurations,
            };

            this.LoadSettings();

            int index = this.olvSettings.Objects.Cast<Entities.Configuration.PrintingSetting>().ToList().FindLastIndex((t) => t.ID == added.ID);

            this.olvSettings.SelectedIndex = index;
            this.olvSettings.EnsureVisible(index);
            this.olvSettings.Focus();
        }

        private void olvSettings_CellClick(object sender, CellClickEventArgs e)
        {
            // Removes the row at once, without confirmation. Its file stays on disk until Save
            // sweeps unreferenced files from the settings directory.
            if (e.Column == this.olcDelete)
            {
                this.olvSettings.RemoveObject(e.Item.RowObject);

                this.modified = true;

                return;
            }

            // Clicking the warning cell of a row with errors shows that row's Info text.
            if (e.Column == this.olcWarning)
            {
                var setting = (Entities.Configuration.PrintingSetting)e.Item.RowObject;

                if (setting.HasErrors)
                {
                    MessageBox.Show(setting.Info, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the string table entry for a numeric id. All translated texts on the form come
        /// through this method.
        /// </summary>
        private static string LookupString(int id)
        {
            return (string)Localization.StringTable.hlkq7NtrdK(id);
        }
    }
}
