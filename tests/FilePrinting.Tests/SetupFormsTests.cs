using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Entities.Configuration;
using Xunit;
using static FilePrinting.Tests.Forms;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FilePrinting.Tests
{
    public class SetupFormsTests
    {
        [Fact]
        public void PrinterSetupSavesTheAddedPrinterWhereHelperReadsIt()
        {
            string file = Path.Combine(Application.StartupPath, Common.CommonKeys.PRINTERS_CONFIG_FILE);
            try
            {
                using (var form = new PrinterConfiguration.PrinterConfigForm())
                {
                    form.Show();
                    Field<ComboBox>(form, "cmbPrinter").Text = "PDF";
                    Field<TextBox>(form, "txtName").Text = "Colour A4";
                    Field<CheckBox>(form, "chkActive").Checked = true;
                    Field<Button>(form, "btnAdd").PerformClick();
                    Field<Button>(form, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                using (var stream = File.OpenRead(file))
                {
                    var printers = (Printers)new XmlSerializer(typeof(Printers)).Deserialize(stream);
                    var printer = Assert.Single(printers.printers);
                    Assert.Equal("PDF", printer.RealName);
                    Assert.Equal("Colour A4", printer.VisibleName);
                    Assert.True(printer.IsColorPrinter);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    
        [Fact]
        public void GeneralSettingsSaveTheChangedOptionAndFolder()
        {
            string file = Path.Combine(Application.StartupPath, Common.CommonKeys.GENERAL_CONFIG_FILE);
            string folder = Path.GetTempPath();
            try
            {
                using (var form = new PrinterSetup.SettingsForm())
                {
                    form.Show();
                    Field<TextBox>(form, "tbSpoolPath").Text = folder;
                    var fitImages = Field<CheckBox>(form, "chOption4");
                    fitImages.Checked = !fitImages.Checked;
                    Field<Button>(form, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                using (var stream = File.OpenRead(file))
                {
                    var settings = (GeneralConfig)new XmlSerializer(typeof(GeneralConfig)).Deserialize(stream);
                    Assert.Equal(folder, settings.TempDir);
                    Assert.NotEqual(Helper.GeneralConfiguration.FitImages, settings.FitImages);
                    Assert.Equal(Helper.GeneralConfiguration.ExcludeHiddenFiles, settings.ExcludeHiddenFiles);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PrinterSettingsFileKeepsThePrintersSettings()
        {
            string file = Path.GetTempFileName();
            var saved = new System.Drawing.Printing.PrinterSettings { PrinterName = "PDF", Copies = 3, Collate = true };
            PrinterInterop.PrinterHelper.WriteMemoryToFile(saved, file, System.IntPtr.Zero);

            var read = new System.Drawing.Printing.PrinterSettings();
            PrinterInterop.PrinterHelper.ReadMemoryFromFile(read, file);

            Assert.Equal(3, read.Copies);
            Assert.True(read.Collate);
            Assert.Equal(saved.PrinterName, read.PrinterName);
        }

        [Fact]
        public void PrintSettingForTheChosenPrinterIsSavedWithItsSettingsFile()
        {
            using (var form = new PrintSettings.PrintSettingsForm())
            {
                form.Show();
                Field<ComboBox>(form, "ddlPrinters").SelectedIndex = Field<ComboBox>(form, "ddlPrinters").FindStringExact("PDF");
                Field<TextBox>(form, "txtName").Text = "A4 duplex";
                Field<NumericUpDown>(form, "udRight").Value = 0.05m;
                Field<Button>(form, "btnOk").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                var setting = form.wXAAvun62l;
                Assert.Equal("PDF", setting.Printer);
                Assert.Equal(0.05, setting.SideSurcharge);
                string file = Path.Combine(Application.StartupPath, Common.CommonKeys.PRINTING_SETTINGS_DIR, setting.FileName + Common.CommonKeys.ADV_SETTINGS_EXTENSION);
                Assert.True(File.Exists(file));
                File.Delete(file);
            }
        }

        [Fact]
        public void PrintingSettingWithoutItsSettingsFileHasAnError()
        {
            var setting = new PrintingSetting { Name = "A3", Printer = "PDF", FileName = Path.GetRandomFileName() };
            Assert.True(setting.HasErrors);

            Directory.CreateDirectory(Path.GetDirectoryName(setting.FullFilePath));
            File.WriteAllText(setting.FullFilePath, "");
            Assert.False(setting.HasErrors);
            File.Delete(setting.FullFilePath);
        }

        [Fact]
        public void FinishPricesAreAddedAndSavedWhereHelperReadsThem()
        {
            string file = Path.Combine(Application.StartupPath, Common.CommonKeys.FINISHES_CONFIG_FILE);
            try
            {
                using (var form = new FinishPricing.ColumnEditorForm())
                {
                    form.Show();
                    void AddPrice(string name)
                    {
                        Field<ComboBox>(form, "finishNameComboBox").Text = name;
                        Field<Button>(form, "addFinishNameButton").PerformClick();
                        var finish = Field<ComboBox>(form, "priceFinishComboBox");
                        finish.SelectedIndex = finish.FindStringExact(name);
                        Field<TextBox>(form, "priceFromBox").Text = "1";
                        Field<TextBox>(form, "priceToBox").Text = "50";
                        Field<TextBox>(form, "priceBox").Text = "1.5";
                        Field<Button>(form, "addPriceButton").PerformClick();
                    }
                    AddPrice("Spiral");
                    AddPrice("Wire");

                    // The row's delete icon takes it out for good: adding another finish name reloads the lists.
                    var prices = Field<BrightIdeasSoftware.ObjectListView>(form, "pricesListView");
                    var wire = prices.Items.Cast<BrightIdeasSoftware.OLVListItem>().Single(i => ((PlainFinishPrices)i.RowObject).FinishName == "Wire");
                    var icon = wire.GetBounds(ItemBoundsPortion.Icon);
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(prices, new object[] { new MouseEventArgs(MouseButtons.Left, 1, icon.X + 2, icon.Y + 2, 0) });
                    // A price cell edited in the list to a value that keeps the ranges apart is taken.
                    var edit = new BrightIdeasSoftware.CellEditEventArgs(Field<BrightIdeasSoftware.OLVColumn>(form, "pricesToColumn"), null,
                        default(System.Drawing.Rectangle), prices.Items.Cast<BrightIdeasSoftware.OLVListItem>().Single(), 2) { NewValue = 60 };
                    Assert.Equal(0, CountMessageBoxes(() => form.GetType().GetMethod("OnCellEditFinishing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { prices, edit })));
                    Assert.False(edit.Cancel);
                    Field<ComboBox>(form, "finishNameComboBox").Text = "Ring";
                    Field<Button>(form, "addFinishNameButton").PerformClick();
                    Field<Button>(form, "saveButton").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                using (var stream = File.OpenRead(file))
                {
                    var finishes = (FinishesConfig)new XmlSerializer(typeof(FinishesConfig)).Deserialize(stream);
                    Assert.Equal(1.5, finishes.GetBindingPrice("Spiral", 20));
                    Assert.Equal(0, finishes.GetBindingPrice("Spiral", 51));
                    Assert.Equal(0, finishes.GetBindingPrice("Wire", 20));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PriceRangesAreAddedAndSavedWhereHelperReadsThem()
        {
            string file = Path.Combine(Application.StartupPath, Common.CommonKeys.PRICES_CONFIG_FILE);
            try
            {
                using (var form = new PriceSettingsForm())
                {
                    form.Show();
                    var type = Field<ComboBox>(form, "ddlColor");
                    type.SelectedIndex = type.FindStringExact("B/N");
                    Field<TextBox>(form, "txtAncho").Text = "0";
                    Field<TextBox>(form, "txtAlto").Text = "100";
                    Field<TextBox>(form, "txtPrecioBW").Text = "0.1";
                    Field<TextBox>(form, "txtPrecioColor").Text = "0.15";
                    Field<Button>(form, "btnAdd").PerformClick();
                    Field<Button>(form, "btnAccept").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                using (var stream = File.OpenRead(file))
                {
                    var prices = (Precios)new XmlSerializer(typeof(Precios)).Deserialize(stream);
                    var range = Assert.Single(Assert.Single(prices.TipoImpresora).PrintingPricesRange);
                    Assert.Equal(100, range.To);
                    Assert.Equal(0.15, range.PriceTwoFaces);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OrientationRulesAreAddedAndSavedWhereHelperReadsThem()
        {
            string file = Path.Combine(Application.StartupPath, Common.CommonKeys.ORIENTATIONS_CONFIG_FILE);
            try
            {
                using (var form = new OrientationEditor.MainForm())
                {
                    form.Show();
                    Field<NumericUpDown>(form, "udCols").Value = 2;
                    Field<ComboBox>(form, "cmbDestination").SelectedItem = PlainOrientationEnum.Horizontal;
                    Field<Button>(form, "btnAdd").PerformClick();
                    Field<Button>(form, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                using (var stream = File.OpenRead(file))
                {
                    var rules = (OrientationConfig)new XmlSerializer(typeof(OrientationConfig)).Deserialize(stream);
                    var rule = Assert.Single(rules.Orientations, o => o.Cols == 2);
                    Assert.Equal(Helper.OrientationConfigToPlainOrientation(Helper.OrientationConfiguration).Count + 1, rules.Orientations.Count);
                    Assert.Equal(Entities.Enums.OrientationEnum.Portrait, rule.OriginalOrientation);
                    Assert.Equal(Entities.Enums.OrientationEnum.Landscape, rule.DestinationOrientation);
                    Assert.Equal("2", rule.Pagesperpage);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AdvancedSettingDeletedFromTheListIsLeftOutOfTheSavedFile()
        {
            string file = Path.Combine(Application.StartupPath, Common.CommonKeys.ADV_PRINTING_CONFIG_FILE);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, Common.CommonKeys.PRINTING_SETTINGS_DIR));
            var settings = new System.Collections.Generic.List<PrintingSetting>
            {
                new PrintingSetting { Name = "A4", Printer = "PDF", FileName = Path.GetRandomFileName() },
                new PrintingSetting { Name = "A3", Printer = "PDF", FileName = Path.GetRandomFileName() },
            };
            foreach (var setting in settings)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(setting.FullFilePath));
                File.WriteAllText(setting.FullFilePath, "");
            }
            Helper.AdvPrintingConfiguration = new AdvPrintingConfig { PrintingSettings = settings };
            try
            {
                using (var form = new PrintingSettingsUi.PrintingSettingsForm())
                {
                    form.Show();
                    var list = Field<BrightIdeasSoftware.ObjectListView>(form, "olvSettings");
                    var delete = Field<BrightIdeasSoftware.OLVColumn>(form, "olcDelete");
                    var cell = list.Items[0].SubItems[delete.Index].Bounds;
                    var deleted = ((BrightIdeasSoftware.OLVListItem)list.Items[0]).RowObject;
                    typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
                    Field<Button>(form, "saveButton").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);

                    using (var stream = File.OpenRead(file))
                    {
                        var saved = (AdvPrintingConfig)new XmlSerializer(typeof(AdvPrintingConfig)).Deserialize(stream);
                        var kept = Assert.Single(saved.PrintingSettings);
                        Assert.NotEqual(((PrintingSetting)deleted).Name, kept.Name);
                    }
                }
            }
            finally
            {
                File.Delete(file);
                settings.ForEach(s => File.Delete(s.FullFilePath));
                Helper.AdvPrintingConfiguration = null;
            }
        }

        [Fact]
        public void OverlappingPriceRangesAndRepeatedPrintersAreRefused()
        {
            using (var form = new PriceSettingsForm())
            {
                form.Show();
                var list = Field<BrightIdeasSoftware.ObjectListView>(form, "objectListView");
                int before = list.Items.Count;
                foreach (var range in new[] { ("200000", "200100"), ("200050", "200200") })
                {
                    var type = Field<ComboBox>(form, "ddlColor");
                    type.SelectedIndex = type.FindStringExact("B/N");
                    Field<TextBox>(form, "txtAncho").Text = range.Item1;
                    Field<TextBox>(form, "txtAlto").Text = range.Item2;
                    Field<TextBox>(form, "txtPrecioBW").Text = "0.1";
                    Field<TextBox>(form, "txtPrecioColor").Text = "0.2";
                    Assert.Equal(range.Item1 == "200000" ? 0 : 1, CountMessageBoxes(() => Field<Button>(form, "btnAdd").PerformClick()));
                }
                Assert.Equal(before + 1, list.Items.Count);
            }

            using (var form = new PrinterConfiguration.PrinterConfigForm())
            {
                form.Show();
                foreach (var name in new[] { "First", "Second" })
                {
                    Field<ComboBox>(form, "cmbPrinter").Text = "Same printer";
                    Field<TextBox>(form, "txtName").Text = name;
                    Assert.Equal(name == "First" ? 0 : 1, CountMessageBoxes(() => Field<Button>(form, "btnAdd").PerformClick()));
                }
            }
        }

        [Fact]
        public void OverlappingFinishPriceRangesAreRefused()
        {
            using (var form = new FinishPricing.ColumnEditorForm())
            {
                form.Show();
                Field<ComboBox>(form, "finishNameComboBox").Text = "Stapled";
                Field<Button>(form, "addFinishNameButton").PerformClick();
                foreach (var range in new[] { ("1", "50"), ("40", "60") })
                {
                    var finish = Field<ComboBox>(form, "priceFinishComboBox");
                    finish.SelectedIndex = finish.FindStringExact("Stapled");
                    Field<TextBox>(form, "priceFromBox").Text = range.Item1;
                    Field<TextBox>(form, "priceToBox").Text = range.Item2;
                    Field<TextBox>(form, "priceBox").Text = "2";
                    Assert.Equal(range.Item1 == "1" ? 0 : 1, CountMessageBoxes(() => Field<Button>(form, "addPriceButton").PerformClick()));
                }
                Assert.Single(form.CurrentConfig.Prices, p => p.FinishName == "Stapled");
            }
        }

        [Fact]
        public void PrinterNameEditedInTheListMustStayUnique()
        {
            using (var form = new PrinterConfiguration.PrinterConfigForm())
            {
                form.Show();
                foreach (var printer in new[] { ("P1", "First"), ("P2", "Second") })
                {
                    Field<ComboBox>(form, "cmbPrinter").Text = printer.Item1;
                    Field<TextBox>(form, "txtName").Text = printer.Item2;
                    Field<Button>(form, "btnAdd").PerformClick();
                }
                var list = Field<BrightIdeasSoftware.ObjectListView>(form, "lstPrinters");
                var nameColumn = Field<BrightIdeasSoftware.OLVColumn>(form, "olvColumnName");
                var first = (BrightIdeasSoftware.OLVListItem)list.Items.Cast<ListViewItem>().First(i => ((PlainPrintersConfig)((BrightIdeasSoftware.OLVListItem)i).RowObject).VisibleName == "First");

                list.StartCellEdit(first, nameColumn.Index);
                list.Controls.OfType<TextBox>().Single().Text = "Second";
                Assert.Equal(1, CountMessageBoxes(() => list.FinishCellEdit(false)));
                list.FinishCellEdit(true);
                Assert.Equal("First", ((PlainPrintersConfig)first.RowObject).VisibleName);

                list.StartCellEdit(first, nameColumn.Index);
                list.Controls.OfType<TextBox>().Single().Text = "Third";
                Assert.Equal(0, CountMessageBoxes(() => list.FinishCellEdit(false)));
                Assert.Equal("Third", ((PlainPrintersConfig)first.RowObject).VisibleName);
            }
        }

        [Fact]
        public void CustomExtensionMustStartWithADotAndBeNew()
        {
            using (var form = new FileAttachments.AttachmentForm())
            {
                form.Show();
                var custom = Field<ListBox>(form, "CustomExtensionsListBox");
                foreach (var extension in new[] { ".abc", "abc", ".abc" })
                {
                    Field<TextBox>(form, "NewExtensionTextBox").Text = extension;
                    Assert.Equal(extension == ".abc" && custom.Items.Count == 0 ? 0 : 1, CountMessageBoxes(() => Field<Button>(form, "AddCustomButton").PerformClick()));
                }
                Assert.Equal(new object[] { ".abc" }, custom.Items.Cast<object>().ToArray());
            }
            Helper.FilesConfiguration.CustomExtensions.Clear();
        }
}
}
