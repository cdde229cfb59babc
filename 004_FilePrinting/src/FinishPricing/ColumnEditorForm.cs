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
        private bool IsDirty = false;
        private OLVColumn GroupColumn;
        private OLVColumn SortColumn;
        internal PlainFinishesConfig CurrentConfig;
        private List<string> ExtraFinishNames;
        private System.ComponentModel.IContainer PriceGroupColumn;
        private Button SizeGroupColumn;
        private Button PriceList;
        private TabControl SizeList;
        private TabPage PageNumberBox;
        private TabPage NameColumn;
        private GroupBox CodeColumn;
        private TextBox FinishNameBox;
        private TextBox SaveButton;
        private TextBox CancelButton;
        private Label PriceEditor;
        private Label SizeEditor;
        private Label PriceGridView;
        private ComboBox SizeComboBox;
        private Label PriceComboBox;
        private Button ImageList;
        private ObjectListView SizeListView;
        private OLVColumn SizeColumn;
        private OLVColumn PriceKeyColumn;
        private OLVColumn PriceTotalColumn;
        private OLVColumn TotalLabel;
        private OLVColumn DiscountBox;
        private GroupBox TaxBox;
        private ComboBox ItemComboBox;
        private Label ItemListBox;
        private Button FilterBox;
        private Button ToolTipHelper;
        private ObjectListView FinishListView;
        private OLVColumn PriceColumn;
        private OLVColumn FinishColumn;
        private OLVColumn StatusLabel;
        private OLVColumn ErrorProvider;
        private GroupBox ValidationTimer;
        private TextBox ConfigSaver;
        private TextBox ExportButton;
        private TextBox ImportButton;
        private Label MenuStrip;
        private Label ContextMenu;
        private Label ToolbarPanel;
        private ComboBox FinishNameText;
        private Label SplitPanel;
        private Button TabControl;
        private OLVColumn SizeKeyColumn;
        private static ColumnEditorForm SharedCache;

        internal ColumnEditorForm()
        {
            InitializeControls();
            CurrentConfig = Helper.FinishesConfigToPlainFinishes(Helper.FinishesConfiguration);
            ExtraFinishNames = new List<string>();
            // The columns the two lists are grouped by finish name through.
            GroupColumn = new OLVColumn();
            SortColumn = new OLVColumn();
        }

        private void OnSettingsLoad(object sender, EventArgs e)
        {
            Icon = (Icon)GetPrinterImage();
            ConfigureColumnGroups();
            ConfigureColumn(SizeListView, SizeColumn);
            ConfigureColumn(FinishListView, PriceColumn);
            FillTypes();
            SortColumns();
        }

        private void ConfigureColumnGroups()
        {
            FinishListView.ShowGroups = true;
            foreach (OLVColumn column in FinishListView.Columns)
            {
                column.Sortable = false;
            }

            SizeListView.ShowGroups = true;
            foreach (OLVColumn column in SizeListView.Columns)
            {
                column.Sortable = false;
            }

            SortColumn.Sortable = true;
            GroupColumn.Sortable = true;
            SortColumn.GroupKeyGetter = delegate(object rowObject)
                                            {
                                                return ((PlainFinishSizes)rowObject).FinishName;
                                            };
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

            FinishListView.BuildGroups(GroupColumn, SortOrder.None);
            SizeListView.BuildGroups(SortColumn, SortOrder.None);
        }

        private void ConfigureColumn(ObjectListView listView, OLVColumn nameColumn)
        {
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(18, 18);
            imgList.TransparentColor = Color.Transparent;
            imgList.Images.Add("selected", (Image)GetDeleteImage());
            listView.SmallImageList = imgList;
            nameColumn.IsEditable = false;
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
            OLVColumn localNameColumn = nameColumn; 
            listObject.CellClick += delegate(object sender, CellClickEventArgs e)
                                        {
                                            if (e.HitTest.Column == localNameColumn &&
                                                e.HitTest.Location == ListViewHitTestLocations.Image)
                                            {
                                                object rowObject = listObject.GetItem(e.RowIndex).RowObject;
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
            FillComboBox(items, ItemComboBox);
            FillComboBox(new List<Item>(items), FinishNameText);
            FillComboBox(new List<Item>(items), SizeComboBox);
        }

        private List<string> GetFinishNames()
        {
            var listItem = new List<string>();
            listItem.AddRange(CurrentConfig.Prices.Select(x => x.FinishName).ToList());
            listItem.AddRange(CurrentConfig.Sizes.Select(x => x.FinishName).ToList());
            listItem.AddRange(ExtraFinishNames);

            listItem = listItem.Distinct().ToList();
            listItem.Sort();
            return listItem;
        }

        private void SortColumns()
        {
            SizeListView.Items.Clear();
            SizeListView.SetObjects(null);
            SizeListView.SetObjects(CurrentConfig.Sizes);
            SizeListView.PrimarySortColumn = PriceKeyColumn;
            SizeListView.PrimarySortOrder = SortOrder.Descending;
            SizeListView.SecondarySortColumn = PriceTotalColumn;
            SizeListView.SecondarySortOrder = SortOrder.Ascending;
            SizeListView.Sort(SortColumn, SortOrder.Ascending);

            FinishListView.Items.Clear();
            FinishListView.SetObjects(null);
            FinishListView.SetObjects(CurrentConfig.Prices);
            FinishListView.PrimarySortColumn = SizeKeyColumn;
            FinishListView.PrimarySortOrder = SortOrder.Descending;
            FinishListView.SecondarySortColumn = FinishColumn;
            FinishListView.SecondarySortOrder = SortOrder.Ascending;
            FinishListView.Sort(GroupColumn, SortOrder.Ascending);
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            string finishName = ItemComboBox.Text.Trim();
            if (string.IsNullOrEmpty(finishName))
            {
                MessageBox.Show((string)ToObject(17824), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            var finishNames = GetFinishNames();
            if (finishNames.Contains(finishName))
            {
                MessageBox.Show((string)ToObject(17848), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            IsDirty = true;
            ExtraFinishNames.Add(finishName);
            FillTypes();
            ItemComboBox.SelectedIndex = ItemComboBox.FindStringExact(finishName);
            SortColumns();
        }
    }
}
