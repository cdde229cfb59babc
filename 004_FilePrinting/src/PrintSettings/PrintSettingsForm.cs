/*
 * A Windows Forms dialog that lets the user pick an installed printer, edit its driver settings
 * through the printer properties dialog, and enter a name, a description and three surcharges that
 * are saved as a PrintingSetting. The caller sets the input config through wXAAvun62l before
 * showing the form and reads it back when the result is OK. Each printer name is mapped in
 * settingsDict to a temp file holding that printer's device settings. Selecting a printer or
 * loading a setting creates that file, and the Advanced button replaces it with a new one. OK
 * validates the input, fills the input config and copies the mapped file into the settings
 * directory under the application startup path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Common;
using Entities;
using Entities.Configuration;
using PrinterInterop;
using MiriVio.Properties;

namespace PrintSettings
{
    internal partial class PrintSettingsForm : Form
    {
        //##################################################################################
        //#####     Purpose     ############################################################
        //##################################################################################
        //created in order to enable advanced printing options through a gui instead of through
        //manually laoding the settings into a file
        //##################################################################################
        //#####     Algorithm   ############################################################
        //##################################################################################
        //1. load all items into a List<Item> and setup the ddlPrinters to use the newly
        //populated list
        //2. when the user selects a printer load the printer's settings into a PrinterSettings object
        //3. provide the user the ability to change predetermined PrinterSettings
        //##################################################################################

        #region fields
        private PrintingSetting currentConfig = new PrintingSetting();
        /// <summary>
        /// Null means a new setting is being created; btnOk_Click then builds one. Otherwise the
        /// same object is written back on OK.
        /// </summary>
        internal PrintingSetting inputConfig;

        /// <summary>The setting the form edits: set before it opens, read after OK.</summary>
        internal PrintingSetting wXAAvun62l
        {
            get => inputConfig;
            set => inputConfig = value;
        }
        /// <summary>
        /// One PrinterSettings instance is shared by all printers; its PrinterName is switched
        /// whenever the selection changes.
        /// </summary>
        private PrinterSettings currentSettings = new PrinterSettings();
        /// <summary>
        /// Maps a printer name as shown in ddlPrinters to the path of the file with its device
        /// settings. ValidateInput and btnAdvanced_Click index it directly, so they rely on the
        /// selected printer already having an entry.
        /// </summary>
        private Dictionary<string, string> settingsDict = new Dictionary<string, string>();
        private IContainer components = null;
        private ComboBox ddlPrinters;
        private Button btnOk;
        private Button btnCancel;
        private Button btnAdvanced;
        private Label label1;
        private TextBox txtDescription;
        private Label label2;
        private NumericUpDown udRight;
        private Label label3;
        private Label label4;
        private NumericUpDown udTop;
        private Label label5;
        private NumericUpDown udLeft;
        private Label label6;
        private Label label7;
        private TextBox txtName;

        /// <summary>
        /// Frees the global memory handle that PrinterSettings.GetHdevmode returns; the caller owns
        /// that handle.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalFree(IntPtr hMem);
        #endregion fields

        #region constructors
        internal PrintSettingsForm()
        {
            InitializeComponent();

            // Works on a deep copy so that changes made through currentConfig do not reach the
            // input object.
            if (this.inputConfig != null)
            {
                this.currentConfig = (PrintingSetting)CommonMethods.DeepClone(this.inputConfig);
            }
        }
        #endregion constructors

        #region methods

        //opens the properties dialog of the selected printer and saves the chosen settings into a new file
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            // Loads the stored device settings of the selected printer, so the properties dialog
            // opens with the values chosen earlier.
            PrinterHelper.ReadMemoryFromFile(this.currentSettings, this.settingsDict[ddlPrinters.Text]);

            IntPtr res2;
            // The page settings get a copy of the printer's DEVMODE; SetHdevmode copies the data,
            // so the handle can be freed right away.
            res2 = this.currentSettings.GetHdevmode();
            this.currentSettings.DefaultPageSettings.SetHdevmode(res2);
            GlobalFree(res2);

            int res1 = -1;
            // Shows the properties dialog owned by this form. Any result other than 1 returns
            // early and leaves the dictionary pointing at the previous file.
            this.currentSettings = (PrinterSettings)PrinterHelper.ReadPrinterSettings(this.currentSettings, this.Handle, out res1);

            if (res1 != 1)
            {
                return;
            }

            // A fresh GUID name means the earlier file is not overwritten; only the dictionary
            // entry is moved to the new file.
            string res3 = CommonMethods.GetNewFilePath(CommonMethods.GetNewGuid(), CommonKeys.ADV_SETTINGS_EXTENSION, Path.GetTempPath());

            PrinterHelper.WriteMemoryToFile(this.currentSettings, res3, this.Handle);

            this.settingsDict[ddlPrinters.Text] = res3;
        }

        //when a printer is selected create a settings file for it if none exists yet
        private void ddlPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name must be set before CreateSettingsFile writes, so the file holds the newly
            // chosen printer's settings.
            this.currentSettings.PrinterName = ddlPrinters.Text;

            // A printer that already has a file keeps it, so Advanced edits survive switching to
            // another printer and back.
            if (!this.settingsDict.ContainsKey(ddlPrinters.Text))
            {
                this.CreateSettingsFile(ddlPrinters.Text);
            }
        }

        //saves the entered values into the input config and copies the printer settings into the printing directory
        private void btnOk_Click(object sender, EventArgs e)
        {
            bool res1 = this.ValidateInput();

            if (!res1)
            {
                return;
            }

            // The stored file gets a new GUID name in the settings directory, and FileName keeps
            // that name without its extension.
            string settingsDir = Path.Combine(Application.StartupPath, CommonKeys.PRINTING_SETTINGS_DIR);
            string path = CommonMethods.GetNewFilePath(CommonMethods.GetNewGuid(), CommonKeys.ADV_SETTINGS_EXTENSION, settingsDir);
            bool res2 = this.inputConfig == null;
            if (res2)
            {
                this.inputConfig = new PrintingSetting();
            }

            this.inputConfig.Printer = ddlPrinters.Text;
            this.inputConfig.Description = txtDescription.Text;
            this.inputConfig.Name = txtName.Text;
            // The control names do not match the fields: udRight holds the side surcharge, udLeft
            // the sheet surcharge and udTop the copy surcharge. LoadSettings uses the same
            // mapping.
            this.inputConfig.SideSurcharge = (double)udRight.Value;
            this.inputConfig.SheetSurcharge = (double)udLeft.Value;
            this.inputConfig.CopySurcharge = (double)udTop.Value;
            this.inputConfig.FileName = Path.GetFileNameWithoutExtension(path);

            // This does nothing if the directory exists; it is needed before File.Copy, which
            // throws if the target already exists.
            Directory.CreateDirectory(settingsDir);
            File.Copy(this.settingsDict[ddlPrinters.Text], path);

            // OK tells the caller that inputConfig now holds the entered values.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //writes the settings of the given printer into a new file and remembers its location
        private void CreateSettingsFile(string newSetting)
        {
            // The current settings of the named printer are written to a new temp file. A new
            // printer gets an entry; otherwise the entry keyed by inputConfig.Printer is replaced.
            this.currentSettings.PrinterName = newSetting;
            string newPath = CommonMethods.GetNewFilePath(CommonMethods.GetNewGuid(), CommonKeys.ADV_SETTINGS_EXTENSION, Path.GetTempPath());
            PrinterHelper.WriteMemoryToFile(this.currentSettings, newPath, this.Handle);

            bool res = this.settingsDict.ContainsKey(newSetting);

            if (!res)
            {
                this.settingsDict.Add(newSetting, newPath);
                return;
            }

            this.settingsDict[this.inputConfig.Printer] = newPath;
        }

        //sets the icon, loads the printers and displays the given print settings
        private void PrintSettingsForm_Load(object sender, EventArgs e)
        {
            // LoadPrinters must run first, because LoadSettings looks printers up in the combo box
            // items.
            this.Icon = Resources.printer;
            this.LoadPrinters();
            this.LoadSettings(this.inputConfig);
        }

        //displays the given print settings or selects the default printer if none are given
        private void LoadSettings(PrintingSetting setting)
        {
            if (setting == null)
            {
                // A new PrinterSettings carries the default printer's name. If it is not in the
                // list, FindStringExact yields -1 and the selection is cleared.
                string defaultPrinter = new PrinterSettings().PrinterName;
                this.ddlPrinters.SelectedIndex = this.ddlPrinters.FindStringExact(defaultPrinter);
                return;
            }

            int index = this.ddlPrinters.FindStringExact(setting.Printer);

            // An unknown printer falls back to the default. No file is copied, but the text and
            // number fields below are still filled.
            if (index == -1)
            {
                Trace.WriteLine("the printer " + setting.Printer + " could not be found");
                this.ddlPrinters.SelectedIndex = this.ddlPrinters.FindStringExact(new PrinterSettings().PrinterName);
            }
            else
            {
                // An empty FileName or a missing file leads to a fresh file built from the
                // printer's current driver settings.
                bool missingFile = setting.FileName == "" || !File.Exists(setting.FullFilePath);

                if (missingFile)
                {
                    this.CreateSettingsFile(setting.Printer);
                }
                else
                {
                    // Copying the file to a temp path keeps Advanced edits away from the stored
                    // file until OK copies the result under a new name.
                    string newPath = CommonMethods.GetNewFilePath(CommonMethods.GetNewGuid(), CommonKeys.ADV_SETTINGS_EXTENSION, Path.GetTempPath());
                    File.Copy(setting.FullFilePath, newPath);

                    if (!this.settingsDict.ContainsKey(setting.Printer))
                    {
                        this.settingsDict.Add(setting.Printer, newPath);
                    }
                    else
                    {
                        this.settingsDict[setting.Printer] = newPath;
                    }
                }

                // Selecting only after the dictionary has an entry keeps SelectedIndexChanged from
                // creating another file.
                this.ddlPrinters.SelectedIndex = index;
            }

            this.txtDescription.Text = setting.Description;
            this.txtName.Text = setting.Name;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when a stored surcharge lies
            // outside the control's Minimum and Maximum.
            this.udTop.Value = (decimal)setting.CopySurcharge;
            this.udLeft.Value = (decimal)setting.SheetSurcharge;
            this.udRight.Value = (decimal)setting.SideSurcharge;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows a message and returns false. The last
        /// check relies on the selection handler having added a dictionary entry for the printer.
        /// </summary>
        private bool ValidateInput()
        {
            bool checkPrinter = string.IsNullOrEmpty(ddlPrinters.Text);

            if (checkPrinter)
            {
                MessageBox.Show("you must select a printer", "error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1); return false;
            }

            bool checkName = string.IsNullOrEmpty(txtName.Text);

            if (checkName)
            {
                MessageBox.Show("you must specify a name", "error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1); return false;
            }

            string settingsPath = this.settingsDict[ddlPrinters.Text];
            bool checkSettings = string.IsNullOrEmpty(settingsPath) || !File.Exists(settingsPath);

            if (checkSettings)
            {
                MessageBox.Show("the settings of the selected printer could not be found", "error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1); return false;
            }

            return true;
        }

        //clicked when the Cancel button is clicked
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The caller sees Abort, not Cancel, when the dialog is dismissed with this button.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        //loads the available printers into the combobox on startup
        private void LoadPrinters()
        {
            var printers = PrinterSettings.InstalledPrinters;
            List<Item> printerItems = new List<Item>();

            // Each item's value is its position in the installed printer list: 0, 1, 2 and so on.
            var c = 0;
            foreach (var printer in printers)
            {
                var varName = (string)printer;
                printerItems.Add(new Item(varName, c));
                c++;
            }

            // DataSource is cleared before the member names are set and then rebound, so the
            // binding uses Value and Text on Item.
            this.ddlPrinters.DataSource = null;
            this.ddlPrinters.ValueMember = "Value";
            this.ddlPrinters.DisplayMember = "Text";
            this.ddlPrinters.DataSource = printerItems;
        }

        //validates that only numbers are entered into a numericupdown object
        private void numericUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both '.' and ',' are turned into the culture's decimal separator. With a ','
            // culture, typing '.' enters ','.
            char separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = separator;
            }

            // Letters, signs and other symbols are rejected; digits, control keys such as
            // Backspace, and the separator pass.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != separator)
            {
                e.Handled = true;
            }

            // A second separator is rejected: with "1,5" in the box, another ',' is ignored.
            if (e.KeyChar == separator && (sender as NumericUpDown).Text.IndexOf(separator) > -1)
            {
                e.Handled = true;
            }
        }

        //selects all of the text in the numericupdown control
        private void numericUpDown_Enter(object sender, EventArgs e)
        {
            // Selecting all text on entry means typing replaces the value instead of adding to it.
            NumericUpDown udoCurrent = (NumericUpDown)sender;

            udoCurrent.Select(0, udoCurrent.Text.Length);
        }

        //mouseclick event for the numericupdown control
        private void numericUpDown_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking also selects all text, for the same reason as entering the control.
            NumericUpDown udoCurrent = (NumericUpDown)sender;

            udoCurrent.Select(0, udoCurrent.Text.Length);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form's own cleanup.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion methods
    }
}
