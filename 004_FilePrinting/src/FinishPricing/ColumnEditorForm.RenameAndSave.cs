/*
 * Handles renaming a finish, saving, closing and cell borders for the finish editor. A rename
 * checks the typed name and rejects it when any existing finish name matches the filter. It then
 * marks the form dirty, rewrites the matching price and size rows in CurrentConfig, refills the
 * combo box and re-sorts. Save builds a new config from the two list views, checks its sizes and
 * writes the file only if IsDirty is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FinishPricing {
    partial class ColumnEditorForm : Form {

        private void OnRenameFinishClick(object sender, EventArgs e) {
            NameFilter filter = new NameFilter();
            filter.nameFilterText = finishNameComboBox.Text.Trim();

            if (string.IsNullOrEmpty(filter.nameFilterText)) {
                MessageBox.Show(Idiomas.getTranslation(17824), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            filter.priceFilterText = priceFinishComboBox.Text;

            // When the typed name equals the price combo box text, the method returns and changes
            // nothing.
            if (filter.nameFilterText == filter.priceFilterText) {
                return;
            }

            // A single match is enough to reject the rename.
            List<string> existingNames = GetFinishNames().Where(filter.MatchesName).ToList();

            if (existingNames.Count > 0) {
                MessageBox.Show(Idiomas.getTranslation(17848), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The form is marked dirty before rows are rewritten, so a later save writes the file.
            IsDirty = true;

            Entities.Configuration.PlainFinishesConfig e2 = (Entities.Configuration.PlainFinishesConfig)CurrentConfig;

            // ToList collects the matching rows before ForEach applies the new name to each one.
            e2.Prices.Where(filter.MatchesPriceName).ToList().ForEach(filter.ApplyPriceName);

            e2.Sizes.Where(filter.MatchesSizeName).ToList().ForEach(filter.ApplySizeName);

            FillTypes();

            // FindStringExact returns -1 if the name is missing from the refilled list, which
            // clears the selection.
            finishNameComboBox.SelectedIndex = finishNameComboBox.FindStringExact(filter.nameFilterText);

            SortColumns();
        }

        private void OnSaveClick(object sender, EventArgs e) {
            Entities.Configuration.PlainFinishesConfig newConfig = UpdateConfig();
            // If validation fails, nothing is written and the form stays open.
            if(validateSizes(newConfig, true)) { 
                SaveConfigFile(Entities.Configuration.Helper.PlainFinishesToFinishesConfig(newConfig));
                DialogResult = DialogResult.OK;

                Close();
                return;
            }
        }

        private Entities.Configuration.PlainFinishesConfig UpdateConfig() {
            Entities.Configuration.PlainFinishesConfig newInstanceFinishesConfig = new Entities.Configuration.PlainFinishesConfig();
            // The config comes from the rows shown in the list views, not from CurrentConfig.
            newInstanceFinishesConfig.Sizes = sizesListView.Objects.Cast<Entities.Configuration.PlainFinishSizes>().ToList();
            newInstanceFinishesConfig.Prices = pricesListView.Objects.Cast<Entities.Configuration.PlainFinishPrices>().ToList();
            return newInstanceFinishesConfig;
        }

        private void SaveConfigFile(Entities.Configuration.FinishesConfig finishPhotoConfig) {
            // When nothing changed, save still closes the form with OK but writes no file.
            if(IsDirty) { 
                string serializedConfig = Common.CommonMethods.Serialize<Entities.Configuration.FinishesConfig>(finishPhotoConfig);
                System.IO.File.WriteAllText(System.IO.Path.Combine(Application.StartupPath, Common.CommonKeys.FINISHES_CONFIG_FILE), serializedConfig);
            }
        }

        private void OnCloseClick(object sender, EventArgs e) {
            if (!IsDirty) {
                return;
            }

            if (MessageBox.Show(Idiomas.getTranslation(16066), Idiomas.getTranslation(16144), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                DialogResult = DialogResult.Abort;
                Close();
            } else {
                // Setting None keeps a modal form open after Cancel.
                DialogResult = DialogResult.None;
            }
        }

        private void OnFormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e) {
            // Only editable columns get a border, and the two delete columns are left out.
            bool format = e.Column.IsEditable && e.Column != sizesDeleteColumn && e.Column != pricesDeleteColumn;

            if (format) {
                BrightIdeasSoftware.CellBorderDecoration border = new BrightIdeasSoftware.CellBorderDecoration();
                border.BorderPen = new System.Drawing.Pen(Entities.Configuration.Helper.GeneralConfiguration.BorderColor, 2);
                border.FillBrush = null;
                (border as BrightIdeasSoftware.BorderDecoration).CornerRounding = 0;
                e.SubItem.Decoration = border;
                // Empty padding draws the border on the cell bounds.
                border.BoundsPadding = System.Drawing.Size.Empty;
            }
        }
    }
}
