/*
 * Edits a plain-form working copy of the finishes configuration in a dialog with two grouped
 * ObjectListView tables, one of size ranges and one of price ranges, each grouped by finish name.
 * The constructor converts the shared configuration into CurrentConfig. The Load handler then sets
 * up grouping, row delete icons, the finish-name combo boxes and the sorted list contents, in that
 * order. Deleting a row changes CurrentConfig and adding a finish name changes ExtraFinishNames;
 * both set IsDirty. Adding a name also refills the combo boxes from GetFinishNames and rebinds the
 * lists through SortColumns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities;
using Entities.Configuration;

namespace FinishPricing
{
    internal partial class ColumnEditorForm : Form
    {
        /// <summary>
        /// Set to true when a row is deleted and when a finish name is added; nothing in this class
        /// sets it back to false.
        /// </summary>
        private bool IsDirty = false;
        private OLVColumn GroupColumn;
        private OLVColumn SortColumn;
        /// <summary>
        /// Working copy edited by the form; both list views are bound to its Sizes and Prices
        /// lists, and delete clicks remove rows from those same lists.
        /// </summary>
        internal PlainFinishesConfig CurrentConfig;
        /// <summary>
        /// Holds names added through the finish-name box that may not yet appear on any price or
        /// size row; GetFinishNames merges them in so they still show in the combo boxes.
        /// </summary>
        private List<string> ExtraFinishNames;
        private System.ComponentModel.IContainer PriceGroupColumn;
        private Button closeButton;
        private Button saveButton;
        private TabControl finishTabs;
        private TabPage pricesTab;
        private TabPage sizesTab;
        private GroupBox sizeInputGroup;
        private TextBox suggestedSizeBox;
        private TextBox sizeToBox;
        private TextBox sizeFromBox;
        private Label suggestedSizeLabel;
        private Label sizeToLabel;
        private Label sizeFromLabel;
        private ComboBox sizeFinishComboBox;
        private Label sizeFinishLabel;
        private Button addSizeButton;
        private ObjectListView sizesListView;
        private OLVColumn sizesDeleteColumn;
        private OLVColumn sizesFinishColumn;
        private OLVColumn sizesFromColumn;
        private OLVColumn sizesToColumn;
        private OLVColumn sizesSuggestedSizeColumn;
        private GroupBox finishNameGroup;
        private ComboBox finishNameComboBox;
        private Label finishNameLabel;
        private Button renameFinishButton;
        private Button addFinishNameButton;
        private ObjectListView pricesListView;
        private OLVColumn pricesDeleteColumn;
        private OLVColumn pricesFromColumn;
        private OLVColumn pricesToColumn;
        private OLVColumn pricesPriceColumn;
        private GroupBox priceInputGroup;
        private TextBox priceBox;
        private TextBox priceToBox;
        private TextBox priceFromBox;
        private Label priceLabel;
        private Label priceToLabel;
        private Label priceFromLabel;
        private ComboBox priceFinishComboBox;
        private Label priceFinishLabel;
        private Button addPriceButton;
        private OLVColumn pricesFinishColumn;
        private static ColumnEditorForm SharedCache;

        internal ColumnEditorForm()
        {
            InitializeControls();
            // Built here, before Load, because OnSettingsLoad reads it through FillTypes and
            // SortColumns.
            CurrentConfig = Helper.FinishesConfigToPlainFinishes(Helper.FinishesConfiguration);
            ExtraFinishNames = new List<string>();
            // The columns the two lists are grouped by finish name through.
            GroupColumn = new OLVColumn();
            SortColumn = new OLVColumn();
        }

        private void OnSettingsLoad(object sender, EventArgs e)
        {
            Icon = (Icon)GetPrinterImage();
            // Grouping is set up before SortColumns loads the rows, and FillTypes runs before
            // SortColumns so the combo boxes are filled from the same CurrentConfig.
            ConfigureColumnGroups();
            ConfigureColumn(sizesListView, sizesDeleteColumn);
            ConfigureColumn(pricesListView, pricesDeleteColumn);
            FillTypes();
            SortColumns();
        }

        private void ConfigureColumnGroups()
        {
            pricesListView.ShowGroups = true;
            // Every visible column is made unsortable, so the order comes only from the sorts set
            // in SortColumns and not from header clicks.
            foreach (OLVColumn column in pricesListView.Columns)
            {
                column.Sortable = false;
            }

            sizesListView.ShowGroups = true;
            foreach (OLVColumn column in sizesListView.Columns)
            {
                column.Sortable = false;
            }

            SortColumn.Sortable = true;
            GroupColumn.Sortable = true;
            // SortColumn groups the sizes list and GroupColumn groups the prices list, each by the
            // row's FinishName, so each list must hold only rows of the type cast here.
            SortColumn.GroupKeyGetter = delegate(object rowObject)
                                            {
                                                return ((PlainFinishSizes)rowObject).FinishName;
                                            };
            // For a group key of "A4" the title becomes the fixed word, a space, then "A4".
            SortColumn.GroupKeyToTitleConverter = delegate(object groupKey)
                                                      {
                                                          return "Формат " + groupKey;
                                                      };
            GroupColumn.GroupKeyGetter = delegate(object rowObject)
                                             {
                                                 return ((PlainFinishPrices)rowObject).FinishName;
                                             };
            GroupColumn.GroupKeyToTitleConverter = delegate(object groupKey)
                                                       {
                                                           return "Папка " + groupKey;
                                                       };

            pricesListView.BuildGroups(GroupColumn, SortOrder.None);
            sizesListView.BuildGroups(SortColumn, SortOrder.None);
        }

        /// <summary>
        /// Gives a list a one-image list and turns the given column into a delete column: every row
        /// shows the same icon, and clicking that icon deletes the row.
        /// </summary>
        private void ConfigureColumn(ObjectListView listView, OLVColumn nameColumn)
        {
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(18, 18);
            imgList.TransparentColor = Color.Transparent;
            imgList.Images.Add("selected", (Image)GetDeleteImage());
            listView.SmallImageList = imgList;
            nameColumn.IsEditable = false;
            // The aspect is the row object itself, displayed through its ToString.
            nameColumn.AspectGetter = delegate(object rowObject) {return rowObject;};
            nameColumn.ImageGetter = delegate(object rowObject)
                                         {
                                             return "selected";
                                         };
            nameColumn.AspectToStringConverter = delegate(object thingie)
                                                     {
                                                         return thingie.ToString();
                                                     };
            ObjectListView listObject = listView;
            // Each call captures its own pair of locals, so each list's click handler checks only
            // its own delete column.
            OLVColumn localNameColumn = nameColumn; 
            listObject.CellClick += delegate(object sender, CellClickEventArgs e)
                                        {
                                            // Only a click on the icon inside the delete column
                                            // deletes; clicks elsewhere in the row are ignored by
                                            // this handler.
                                            if (e.HitTest.Column == localNameColumn &&
                                                e.HitTest.Location == ListViewHitTestLocations.Image)
                                            {
                                                object rowObject = listObject.GetItem(e.RowIndex).RowObject;
                                                // The row is removed from the view and from the
                                                // matching CurrentConfig list, so a later
                                                // SortColumns rebind does not bring it back.
                                                listObject.RemoveObjects(new List<Object> {rowObject});
                                                if (rowObject is PlainFinishSizes)
                                                    CurrentConfig.Sizes.Remove((PlainFinishSizes)rowObject);
                                                else if (rowObject is PlainFinishPrices)
                                                    CurrentConfig.Prices.Remove((PlainFinishPrices)rowObject);
                                                IsDirty = true;
                                            }
                                        };
        }

        private void FillComboBox(List<Item> features, ComboBox comboBox)
        {
            // DataSource is cleared first so the new member names are set on an unbound box before
            // the new list is attached.
            comboBox.DataSource = null;
            comboBox.ValueMember = "Value";
            comboBox.DisplayMember = "Name";
            comboBox.DataSource = features;
        }

        private void FillTypes()
        {
            var items = new List<Item>();
            var finishNames = GetFinishNames();
            finishNames.ForEach(name => items.Add(new Item(name, name)));
            FillComboBox(items, finishNameComboBox);
            // Each combo box gets its own copy of the list, because boxes sharing one list share
            // one binding position and would change selection together.
            FillComboBox(new List<Item>(items), priceFinishComboBox);
            FillComboBox(new List<Item>(items), sizeFinishComboBox);
        }

        /// <summary>
        /// Example: prices named {"B","A"}, sizes {"B"} and extras {"C"} give ["A","B","C"].
        /// </summary>
        private List<string> GetFinishNames()
        {
            var listItem = new List<string>();
            listItem.AddRange(CurrentConfig.Prices.Select(x => x.FinishName).ToList());
            listItem.AddRange(CurrentConfig.Sizes.Select(x => x.FinishName).ToList());
            listItem.AddRange(ExtraFinishNames);

            // Duplicates across the three sources collapse to one. The comparison is
            // case-sensitive, so "Gold" and "gold" both remain.
            listItem = listItem.Distinct().ToList();
            listItem.Sort();
            return listItem;
        }

        private void SortColumns()
        {
            sizesListView.Items.Clear();
            // Passing null first empties the view's model list before the current config lists are
            // bound again.
            sizesListView.SetObjects(null);
            sizesListView.SetObjects(CurrentConfig.Sizes);
            sizesListView.PrimarySortColumn = sizesFinishColumn;
            // Rows are ordered by finish name descending, then by the From column ascending; the
            // final Sort call uses the hidden grouping column as the sort key.
            sizesListView.PrimarySortOrder = SortOrder.Descending;
            sizesListView.SecondarySortColumn = sizesFromColumn;
            sizesListView.SecondarySortOrder = SortOrder.Ascending;
            sizesListView.Sort(SortColumn, SortOrder.Ascending);

            pricesListView.Items.Clear();
            pricesListView.SetObjects(null);
            // The prices list is rebuilt the same way as the sizes list, with GroupColumn as its
            // grouping and sort key.
            pricesListView.SetObjects(CurrentConfig.Prices);
            pricesListView.PrimarySortColumn = pricesFinishColumn;
            pricesListView.PrimarySortOrder = SortOrder.Descending;
            pricesListView.SecondarySortColumn = pricesFromColumn;
            pricesListView.SecondarySortOrder = SortOrder.Ascending;
            pricesListView.Sort(GroupColumn, SortOrder.Ascending);
        }

        private void OnAddFinishNameClick(object sender, EventArgs e)
        {
            // Trimming makes whitespace-only input empty, so the empty check below rejects it.
            string finishName = finishNameComboBox.Text.Trim();
            if (string.IsNullOrEmpty(finishName))
            {
                MessageBox.Show((string)ToObject(17824), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            var finishNames = GetFinishNames();
            // A name already used on a row, or already added, is rejected and no state changes.
            if (finishNames.Contains(finishName))
            {
                MessageBox.Show((string)ToObject(17848), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            IsDirty = true;
            ExtraFinishNames.Add(finishName);
            // Refilling replaces every combo box's data source and loses the current selection, so
            // the new name is found and selected again.
            FillTypes();
            finishNameComboBox.SelectedIndex = finishNameComboBox.FindStringExact(finishName);
            // Rebinds both lists, which have no row for the new name yet; the name exists only in
            // ExtraFinishNames until a row uses it.
            SortColumns();
        }
    }
}
