/*
 * Lets the user edit a FilesConfig: moving known extensions between an available list and a
 * selected list, and adding or removing custom extensions. Each handler changes FilesConfiguration
 * directly and then calls PopulateExtensionsListBoxes, which rebuilds all three list boxes from
 * it, so the configuration is the state the lists show. Save checks that the PDF extension is
 * still selected, then writes the serialized configuration beside the executable only when
 * ChangesMade is set. Abort asks for confirmation only when there are changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using MiriVio.Properties;
using Entities.Configuration;

namespace FileAttachments
{
    /// <summary>
    /// The options form for the extensions to convert.
    /// </summary>
    partial class AttachmentForm : Form
    {
        #region Private Instance Fields

        /// <summary>
        /// Set by the add and remove handlers; SaveExtractOptions writes nothing and
        /// CancelButton_Click asks nothing while it stays false.
        /// </summary>
        private bool ChangesMade = false;
        /// <summary>
        /// Read once when the form is built; every edit in this form goes to this object, and it is
        /// what the lists show and what gets saved.
        /// </summary>
        private FilesConfig FilesConfiguration = Helper.FilesConfiguration;

        #endregion

        #region Public Instance Constructors

        public AttachmentForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Method Events

        /// <summary>
        /// Event that occurs on load and fills the extension lists.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">The e.</param>
        private void OnShow(object sender, EventArgs e)
        {
            Icon = Resources.printer;
            // The lists are filled on Load, after InitializeComponent has created the controls.
            PopulateExtensionsListBoxes();
        }

        #endregion

        #region Private Instance Methods

        /// <summary>
        /// Fills the extension list boxes from the files configuration.
        /// </summary>
        private void PopulateExtensionsListBoxes()
        {
            // DataSource is cleared before Items.Clear because WinForms does not allow changing
            // Items while a list box is bound, and unbinding first also makes a rebind to the same
            // list refresh.
            AvailableExtensionsListBox.DataSource = null;
            AvailableExtensionsListBox.Items.Clear();
            SelectedExtensionsListBox.DataSource = null;
            SelectedExtensionsListBox.Items.Clear();
            CustomExtensionsListBox.DataSource = null;
            CustomExtensionsListBox.Items.Clear();

            // Available is the set difference, e.g. known {.doc, .txt, .pdf} minus configured
            // {.pdf} shows .doc and .txt; Except also drops duplicates.
            AvailableExtensionsListBox.DataSource = AvailableFilesConfig.AllExtensions.Except(FilesConfiguration.AllExtensions).ToList();
            SelectedExtensionsListBox.DataSource = FilesConfiguration.AllExtensions;
            CustomExtensionsListBox.DataSource = FilesConfiguration.CustomExtensions;
        }

        /// <summary>
        /// Checks that the files configuration can be saved.
        /// </summary>
        /// <param name="fileConfig">The file configuration.</param>
        /// <param name="isSaving">Whether the check is made on saving.</param>
        /// <returns></returns>
        private bool IsValidConfiguration(FilesConfig fileConfig, bool isSaving = false)
        {
            // Saving is blocked unless the PDF extension is among the configured extensions;
            // DeSelect_Click refuses to remove it for the same reason.
            if (!fileConfig.AllExtensions.Contains(AvailableFilesConfig.PDFExtension))
            {
                MessageBox.Show("One or more values not entered", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the Click event of the OkButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // The form closes with OK only when validation passes; otherwise it stays open after
            // the message box.
            if (IsValidConfiguration(FilesConfiguration, true))
            {
                SaveExtractOptions(FilesConfiguration);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Handles the Click event of the CancelDialogButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // With no changes this handler does nothing, and the button's designer-set
            // DialogResult of Cancel closes the dialog; the Esc key also triggers it as the form's
            // CancelButton.
            if (ChangesMade)
            {
                if (MessageBox.Show("All changes will be lost, Are you sure?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    DialogResult = DialogResult.Abort;
                    Close();
                }
                else
                {
                    // Overrides the button's Cancel result so the dialog stays open when the user
                    // declines.
                    DialogResult = DialogResult.None;
                }
            }
        }

        /// <summary>
        /// Saves the extract options.
        /// </summary>
        /// <param name="fileConfig">The file configuration.</param>
        private void SaveExtractOptions(FilesConfig fileConfig)
        {
            // Unchanged settings are not rewritten, even when Save is pressed.
            if (ChangesMade)
            {
                var serial = Common.CommonMethods.Serialize(fileConfig);
                // Overwrites the file named by CommonKeys.FILES_CONFIG_FILE in the application's
                // startup folder.
                File.WriteAllText(Path.Combine(Application.StartupPath, Common.CommonKeys.FILES_CONFIG_FILE), serial);
            }
        }

        /// <summary>
        /// Moves the highlighted available extensions into the configuration; ChangesMade is set
        /// before the check, so a click with nothing selected still counts as a change.
        /// </summary>
        private void Select_Click(object sender, EventArgs e)
        {
            ChangesMade = true;

            if (AvailableExtensionsListBox.Items.Count > 0 && AvailableExtensionsListBox.SelectedItems.Count > 0)
            {
                foreach (var item in AvailableExtensionsListBox.SelectedItems)
                {
                    // The available list is bound to a separate ToList copy, so adding to the
                    // configuration does not alter the items being looped over.
                    AddTransformExtensionToFilesConfig(item.ToString());
                }
            }

            PopulateExtensionsListBoxes();
        }

        /// <summary>
        /// Adds the extension to files configuration.
        /// </summary>
        /// <param name="extension">The extension.</param>
        private void AddTransformExtensionToFilesConfig(string extension)
        {
            // Each check is independent, so an extension known in several categories is added to
            // each one, and an extension in none is added nowhere; nothing checks whether the
            // target list already holds it.
            if (AvailableFilesConfig.TxtExtensions.Contains(extension))
            {
                FilesConfiguration.TxtExtensions.Add(extension);
            }
            if (AvailableFilesConfig.WordExtensions.Contains(extension))
            {
                FilesConfiguration.WordExtensions.Add(extension);
            }
            if (AvailableFilesConfig.PublisherExtensions.Contains(extension))
            {
                FilesConfiguration.PublisherExtensions.Add(extension);
            }
            if (AvailableFilesConfig.PowerPointExtensions.Contains(extension))
            {
                FilesConfiguration.PowerPointExtensions.Add(extension);
            }
            if (AvailableFilesConfig.ImageExtensions.Contains(extension))
            {
                FilesConfiguration.ImageExtensions.Add(extension);
            }
            if (AvailableFilesConfig.CompressionExtensions.Contains(extension))
            {
                FilesConfiguration.CompressionExtensions.Add(extension);
            }
            if (AvailableFilesConfig.OutlookCompressionExtensions.Contains(extension))
            {
                FilesConfiguration.OutlookCompressionExtensions.Add(extension);
            }
            if (AvailableFilesConfig.MimeMailCompressionExtensions.Contains(extension))
            {
                FilesConfiguration.MimeMailCompressionExtensions.Add(extension);
            }
        }

        /// <summary>
        /// Moves the highlighted selected extensions back to available, except the PDF extension,
        /// which stays and raises an error message for each time it is selected.
        /// </summary>
        private void DeSelect_Click(object sender, EventArgs e)
        {
            ChangesMade = true;

            if (SelectedExtensionsListBox.Items.Count > 0 && SelectedExtensionsListBox.SelectedItems.Count > 0)
            {
                foreach (var item in SelectedExtensionsListBox.SelectedItems)
                {
                    if (item.ToString() == AvailableFilesConfig.PDFExtension)
                    {
                        MessageBox.Show("One or more values not entered", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        RemoveTransformExtensionFromFilesConfig(item.ToString());
                    }
                }
            }

            PopulateExtensionsListBoxes();
        }

        /// <summary>
        /// Removes the extension from files configuration.
        /// </summary>
        /// <param name="extension">The extension.</param>
        private void RemoveTransformExtensionFromFilesConfig(string extension)
        {
            // The extension is removed from every category list, so it leaves all the categories
            // that held it, matching how AddTransformExtensionToFilesConfig can add it to several.
            FilesConfiguration.TxtExtensions.Remove(extension);
            FilesConfiguration.WordExtensions.Remove(extension);
            FilesConfiguration.PublisherExtensions.Remove(extension);
            FilesConfiguration.PowerPointExtensions.Remove(extension);
            FilesConfiguration.ImageExtensions.Remove(extension);
            FilesConfiguration.CompressionExtensions.Remove(extension);
            FilesConfiguration.OutlookCompressionExtensions.Remove(extension);
            FilesConfiguration.MimeMailCompressionExtensions.Remove(extension);
        }

        /// <summary>
        /// Adds the entered extension to the custom extensions.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void AddCustomExtension_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are trimmed, so "  .log " is checked and stored as ".log".
            var extension = NewExtensionTextBox.Text.Trim();

            // ChangesMade is only set when the extension is accepted; the text box keeps a
            // rejected entry so it can be corrected.
            if (IsValidCustomExtension(extension))
            {
                ChangesMade = true;
                FilesConfiguration.CustomExtensions.Add(extension);
                NewExtensionTextBox.Text = "";
                PopulateExtensionsListBoxes();
            }
        }

        /// <summary>
        /// Checks the entered extension.
        /// </summary>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        private bool IsValidCustomExtension(string extension)
        {
            // An empty entry fails this test, while a lone "." passes.
            if (!extension.StartsWith("."))
            {
                MessageBox.Show("Incorrect extension", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // FindStringExact compares without regard to case, so ".LOG" is rejected when ".log"
            // is listed; it searches the list box, which PopulateExtensionsListBoxes keeps
            // matching CustomExtensions.
            if (CustomExtensionsListBox.FindStringExact(extension) != -1)
            {
                MessageBox.Show("Extension already added", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the selected custom extensions.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void RemoveCustomExtension_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, ChangesMade is only set here when something is actually
            // selected.
            if (CustomExtensionsListBox.Items.Count > 0 && CustomExtensionsListBox.SelectedItems.Count > 0)
            {
                ChangesMade = true;

                foreach (var item in CustomExtensionsListBox.SelectedItems)
                {
                    // Items are custom extension strings, so ToString gives the same value that
                    // was added.
                    FilesConfiguration.CustomExtensions.Remove(item.ToString());
                }

                PopulateExtensionsListBoxes();
            }
        }

        #endregion
    }
}
