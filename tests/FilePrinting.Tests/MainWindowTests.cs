using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using BrightIdeasSoftware;
using Entities;
using Entities.Configuration;
using Entities.Enums;
using Xunit;
using static FilePrinting.Tests.Forms;

namespace FilePrinting.Tests
{
    /// <summary>
    /// The main window as the program builds it (the start's licence check stays in front of it and is not passed
    /// here): the shipped configuration, a text file added as the window adds files, and its jobs.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly MainForm form;
        private readonly List<string> files = new List<string>();
        private readonly Dictionary<FieldInfo, object> configuration = new Dictionary<FieldInfo, object>();

        public MainWindowTests()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "004_FilePrinting", "data");
            foreach (string name in new[] { nameof(Helper.Printers), nameof(Helper.Prices), nameof(Helper.OrientationConfiguration), nameof(Helper.FilesConfiguration), nameof(Helper.GeneralConfiguration) })
            {
                FieldInfo field = typeof(Helper).GetField(name);
                configuration[field] = field.GetValue(null);
                string file = name == nameof(Helper.OrientationConfiguration) ? Common.CommonKeys.ORIENTATIONS_CONFIG_FILE
                    : (string)typeof(Common.CommonKeys).GetField(name.Replace("Configuration", "").ToUpper() + "_CONFIG_FILE").GetValue(null);
                using (var stream = File.OpenRead(Path.Combine(folder, file)))
                    field.SetValue(null, new XmlSerializer(field.FieldType).Deserialize(stream));
            }
            MiriVio.Properties.Settings.Default[Common.CommonKeys.EULA] = Localization.StringTable.GetString(3206);
            form = new MainForm();
            Assert.Equal(0, CountMessageBoxes(() => form.Show()));
        }

        public void Dispose()
        {
            string extractFolder = Field<string>(form, "extractFolder");
            form.Dispose();
            if (Directory.Exists(extractFolder))
                Directory.Delete(extractFolder, true);
            files.ForEach(File.Delete);
            File.Delete(SavedJob());
            foreach (var setting in configuration)
                setting.Key.SetValue(null, setting.Value);
        }

        /// <summary>Where the window saves the job of its list (beside its temp folder, named after it).</summary>
        private string SavedJob()
        {
            string extractFolder = Field<string>(form, "extractFolder");
            return extractFolder + Localization.StringTable.GetString(9416) + Path.GetFileName(extractFolder) + Localization.StringTable.GetString(9422);
        }

        private ObjectListView List => Field<ObjectListView>(form, "fileListView");

        private string Text(string label) => Field<Label>(form, label).Text;

        private object Call(string name, params object[] args) =>
            typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        private FileEn Add(int lines)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            File.WriteAllText(file, string.Join("\n", Enumerable.Range(1, lines).Select(line => "line " + line)));
            files.Add(file);
            Assert.Equal(0, CountMessageBoxes(() => Call("ProcessFileList", new List<string> { file }, false)));
            return List.Objects.Cast<FileEn>().Last();
        }

        private void Key(Keys key) => Call("olvFilesToConvert_KeyDown", List, new KeyEventArgs(key));

        [Fact]
        public void AddedFileIsCountedAndPricedByItsRangeSidesAndColour()
        {
            Helper.Prices.TipoImpresora.Single(t => t.Value == PrinterTypeEnum.BN).PrintingPricesRange = new List<PrintingPricesRange>
            {
                new PrintingPricesRange { From = 0, To = 5, PriceOneFace = 0.10, PriceTwoFaces = 0.16 },
                new PrintingPricesRange { From = 6, To = 99999, PriceOneFace = 0.05, PriceTwoFaces = 0.08 },
            };
            FileEn file = Add(200);
            int pages = file.Pages;
            Assert.True(pages > 1);
            Assert.Equal(pages.ToString(), Text("bwOneSidedPagesLabel"));
            Assert.Equal("1", Text("itemCountLabel"));
            Assert.Equal(Math.Round(pages * 0.10, 2).ToString(), Text("totalPriceLabel"));
            Assert.Equal(Text("totalPriceLabel"), Text("bwPriceLabel"));
            Assert.Equal("0", Text("colorPriceLabel"));

            // Alt+Up: one more copy; the B/W pages pass into the next price range.
            List.SelectedObject = file;
            Key(Keys.Alt | Keys.Up);
            Key(Keys.Alt | Keys.Up);
            Assert.Equal(3, file.Copies);
            Assert.Equal((pages * 3).ToString(), Text("bwOneSidedPagesLabel"));
            Assert.Equal(Math.Round(pages * 3 * 0.05, 2).ToString(), Text("totalPriceLabel"));

            // Two-sided pages are priced apart; colour pages are summed apart, at the colour price.
            file.Duplex = true;
            Call("BuildSummary");
            Assert.Equal("0", Text("bwOneSidedPagesLabel"));
            Assert.Equal((pages * 3).ToString(), Field<Label>(form, "bwTwoSidedPagesLabel").Text);
            Assert.Equal(Math.Round(pages * 3 * 0.08, 2).ToString(), Text("totalPriceLabel"));
            file.Color = true;
            file.Duplex = false;
            Call("BuildSummary");
            Assert.Equal((pages * 3).ToString(), Text("colorOneSidedPagesLabel"));
            Assert.Equal(Math.Round(pages * 3 * 0.25, 2).ToString(), Text("totalPriceLabel"));

            // A single page marked two-sided still prints on one side; a file not to print is not counted.
            FileEn single = Add(1);
            Assert.Equal(1, single.Pages);
            single.Duplex = true;
            file.Print = false;
            Call("BuildSummary");
            Assert.Equal("1", Text("bwOneSidedPagesLabel"));
            Assert.Equal("0", Field<Label>(form, "bwTwoSidedPagesLabel").Text);
            Assert.Equal("0.1", Text("totalPriceLabel"));
        }

        [Fact]
        public void DroppedPdfAndTheFilesOfADroppedZipArchiveAreAdded()
        {
            string pdf = FileEnTests.MakePdf(iTextSharp.text.PageSize.A4, iTextSharp.text.PageSize.A4, iTextSharp.text.PageSize.A4);
            string zip = Path.ChangeExtension(pdf, ".zip");
            files.AddRange(new[] { pdf, zip });
            using (var archive = System.IO.Compression.ZipFile.Open(zip, System.IO.Compression.ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("inside.txt").Open()))
                writer.Write("zipped");

            foreach (string file in new[] { pdf, zip })
            {
                var drop = Drop(file);
                Call("HandleFileDrop", List, drop);
                Assert.NotEqual(DragDropEffects.None, drop.Effect);
                Assert.Equal(0, CountMessageBoxes(() => Call("HandleFileDrop2", List, drop)));
            }
            DateTime end = DateTime.Now.AddSeconds(20);
            while (List.Items.Count < 2 && DateTime.Now < end)
                Application.DoEvents();
            List<FileEn> rows = List.Objects.Cast<FileEn>().ToList();
            Assert.Equal(3, rows.Single(r => r.SourceFilePath == pdf).Pages);
            Assert.Single(rows, r => Path.GetFileName(r.SourceFilePath) == "inside.txt");
        }

        [Fact]
        public void CopiesAndRangeAreEditedInTheListAndAWrongRangeIsRefused()
        {
            FileEn file = Add(200);
            int pages = file.Pages;
            var item = (OLVListItem)List.Items[0];

            List.StartCellEdit(item, Field<OLVColumn>(form, "copiesColumn").Index);
            List.Controls.OfType<NumericUpDown>().Single().Value = 4;
            List.FinishCellEdit(false);
            Assert.Equal(4, file.Copies);
            Assert.Equal((pages * 4).ToString(), Text("bwOneSidedPagesLabel"));

            int rangeColumn = Field<OLVColumn>(form, "rangeColumn").Index;
            List.StartCellEdit(item, rangeColumn);
            List.Controls.OfType<TextBox>().Single().Text = "2-" + (pages + 1);
            List.FinishCellEdit(false);
            List.FinishCellEdit(true);
            Assert.Equal("1-" + pages, file.Range);

            List.StartCellEdit(item, rangeColumn);
            // Ranges are listed with commas, also where the decimal separator is a dot.
            var comma = new KeyPressEventArgs(',');
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(List.Controls.OfType<TextBox>().Single(), new object[] { comma });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.False(comma.Handled);
            List.Controls.OfType<TextBox>().Single().Text = "2-" + pages;
            List.FinishCellEdit(false);
            Assert.Equal(pages - 1, file.Pages);
            Assert.Equal(((pages - 1) * 4).ToString(), Text("bwOneSidedPagesLabel"));
        }

        [Fact]
        public void RightClickMenuSetsColourAndPrintOnTheSelectedRowsAndRefusesTwoSidedOnASingleSidedPrinter()
        {
            FileEn file = Add(5);
            List.SelectedObject = file;
            Call("forwardControlToolStripMenuItem_Click", List, new CellRightClickEventArgs());
            MenuItem Item(int id) => List.ContextMenu.MenuItems.Cast<MenuItem>().Single(i => i.Text == Localization.StringTable.GetString(id));

            Item(8514).PerformClick();
            Assert.True(file.Color);
            Assert.Equal(file.Pages.ToString(), Text("colorOneSidedPagesLabel"));
            Item(8466).PerformClick();
            Assert.False(file.Color);

            Assert.Equal(1, CountMessageBoxes(() => Item(8432).PerformClick()));
            Assert.False(file.Duplex);

            Item(8732).PerformClick();
            Assert.False(file.Print);
            Assert.Equal("0", Text("bwOneSidedPagesLabel"));
            Item(1558).PerformClick();
            Assert.True(file.Print);
            Assert.Equal(file.Pages.ToString(), Text("bwOneSidedPagesLabel"));
        }

        [Fact]
        public void RowsAreDuplicatedMovedAndRemoved()
        {
            FileEn first = Add(5);
            FileEn second = Add(5);
            List.SelectedObject = second;
            Call("OnMoveUpClicked", null, EventArgs.Empty);
            Assert.Equal(new[] { second, first }, List.Objects.Cast<FileEn>());
            Call("OnMoveDownClicked", null, EventArgs.Empty);
            Assert.Equal(new[] { first, second }, List.Objects.Cast<FileEn>());

            Call("CopySelectedFiles", null, EventArgs.Empty);
            FileEn copy = List.Objects.Cast<FileEn>().Last();
            Assert.Equal(3, List.Items.Count);
            Assert.NotEqual(second.ID, copy.ID);
            Assert.NotEqual(second.InternalFilePath, copy.InternalFilePath);
            Assert.True(File.Exists(copy.InternalFilePath));

            List.SelectedObject = first;
            Assert.Equal(1, Answer(() => Key(Keys.Alt | Keys.Delete), DialogResult.Yes));
            Assert.Equal(new[] { second, copy }, List.Objects.Cast<FileEn>());
        }

        [Fact]
        public void JobIsSavedClearedByANewJobAndLoadedBackFromTheJobList()
        {
            FileEn file = Add(5);
            List.SelectedObject = file;
            Key(Keys.Alt | Keys.Up);
            string extractFolder = Field<string>(form, "extractFolder");
            string saved = SavedJob();
            Assert.Equal(2, Assert.Single(((JobEn)DocumentConversion.DocumentConverter.ReadJob(saved)).Files).Copies);

            Assert.Equal(1, Answer(() => Call("OnNewJobClicked", null, EventArgs.Empty), DialogResult.OK));
            Assert.Null(List.Objects);
            Assert.NotEqual(extractFolder, Field<string>(form, "extractFolder"));
            Directory.Delete(Field<string>(form, "extractFolder"), true);

            string jobList = Path.GetTempFileName();
            File.WriteAllText(jobList, saved);
            files.Add(jobList);
            files.Add(saved);
            Helper.GeneralConfiguration.JobListFile = jobList;
            WhileOpen(() => Call("ReloadFileList", null, EventArgs.Empty), dialog =>
            {
                if (dialog is JobListPrinting.JobListForm jobs && jobs.Visible)
                    jobs.GetType().GetMethod("btnAccept_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(jobs, new object[] { null, null });
            });
            Assert.Equal(2, Assert.Single(List.Objects.Cast<FileEn>()).Copies);
            Directory.Delete(extractFolder, true);
        }

        [Fact]
        public void EmptyingTheTempFolderClearsTheList()
        {
            Add(5);
            Answer(() => Call("OnEmptyTempFolderClicked", null, EventArgs.Empty), DialogResult.OK);
            Assert.Null(List.Objects);
            Assert.True(Directory.Exists(Field<string>(form, "extractFolder")));
        }

        [Fact]
        public void PreviewPagesThroughTheSelectedFile()
        {
            FileEn file = Add(200);
            List.SelectedObject = file;
            Call("ShowSelectedPdf");
            var preview = (MiriVio.Controls.PdfPreviewControl)Field<object>(form, "previewControl");
            Assert.Equal(1, preview.CurrentPage);
            Call("OnNextPageClicked", null, EventArgs.Empty);
            Assert.Equal(2, preview.CurrentPage);
            Assert.Equal("2" + Localization.StringTable.GetString(1484) + file.Pages, Text("statusLabel"));
            Call("OnLastPageClicked", null, EventArgs.Empty);
            Assert.Equal(file.TotalPages, preview.CurrentPage);
        }

        [Fact]
        public void PrintQueuesEachFileAndMarksItPrinted()
        {
            FileEn file = Add(1);
            Answer(() => Call("StartPrint"), DialogResult.OK);
            Assert.Equal(PrintingFormStatusEnum.Printing, Field<PrintingFormStatusEnum>(form, "printStatus"));

            // Pause and resume only while printing.
            Call("OnPauseClicked", null, EventArgs.Empty);
            Assert.Equal(PrintingFormStatusEnum.Paused, Field<PrintingFormStatusEnum>(form, "printStatus"));
            Call("OnPauseClicked", null, EventArgs.Empty);
            Assert.Equal(PrintingFormStatusEnum.Paused, Field<PrintingFormStatusEnum>(form, "printStatus"));
            Call("OnResumeClicked", null, EventArgs.Empty);
            Assert.Equal(PrintingFormStatusEnum.Printing, Field<PrintingFormStatusEnum>(form, "printStatus"));

            DateTime end = DateTime.Now.AddSeconds(30);
            Answer(() =>
            {
                while (Field<System.ComponentModel.BackgroundWorker>(form, "printWorker").IsBusy && DateTime.Now < end)
                    Application.DoEvents();
                Application.DoEvents();
            }, DialogResult.OK);
            Assert.Equal(PrintingFormStatusEnum.None, Field<PrintingFormStatusEnum>(form, "printStatus"));
            Assert.True(file.Printed);

            // Cancelling the queue takes out every entry still waiting.
            object queue = Field<object>(form, "fileQueue");
            foreach (string key in new[] { "a", "b" })
                queue.GetType().GetMethod("Enqueue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(queue, new object[] { new MainForm.FileEntry(key, 2000) });
            queue.GetType().GetMethod("Cancel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(queue, null);
            Assert.Empty(Field<List<MainForm.FileEntry>>(queue, "Entries"));
        }

        [Fact]
        public void MenusOpenTheirDialogs()
        {
            Add(5);
            string jobList = Path.GetTempFileName();
            File.WriteAllText(jobList, SavedJob());
            files.Add(jobList);
            Helper.GeneralConfiguration.JobListFile = jobList;
            var menu = Field<MenuStrip>(form, "menuStrip");
            List<string> opened = new List<string>();
            foreach (ToolStripMenuItem top in menu.Items)
                foreach (ToolStripMenuItem item in top.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Text != "Manual" && !i.Text.StartsWith("Empty") && i.Text != "New job" && i.Text != "Help"))
                    opened.AddRange(CloseDialogs(item.PerformClick));
            Assert.Equal(new[] { "JobListForm", "LineListForm", "PrintSummaryForm", "PrinterConfigForm", "PriceSettingsForm", "MainForm",
                "ColumnEditorForm", "PrintingSettingsForm", "AttachmentForm", "SettingsForm", "AboutForm" }, opened);
        }

        [Fact]
        public void PlugInMenusNeedTheLicenceAndLeaveTheFilesAsTheyAre()
        {
            // The plug-ins' file helpers (FileOperations.FileUtilities) check the licence on first use: there is none here.
            FileEn file = Add(400);
            int pages = file.Pages;
            string path = file.InternalPrintFilePath;
            List.SelectedObject = file;
            var items = Field<MenuStrip>(form, "menuStrip").Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).ToList();
            foreach (PluginBase.ICommand plugIn in new PluginBase.ICommand[] { new PDFPlugins.PDFOddPages(), new PDFPlugins.PDFPairPages(),
                new PdfPageExporter.PdfExportCommand(), new PDFPlugins.PDFBlankVPagePlugin(), new PDFPlugins.PDFSplitAndCombinePlugin() })
                Assert.Equal(1, CountMessageBoxes(() => items.Single(i => i.Text == plugIn.MenuName).PerformClick()));

            Assert.Equal(new[] { file }, List.Objects.Cast<FileEn>());
            Assert.Equal(pages, file.Pages);
            Assert.Equal(path, file.InternalPrintFilePath);
        }

        [Fact]
        public void ExportCutsEachPortraitPageIntoTwoHalves()
        {
            FileEn file = Add(400);
            string halves = Path.GetTempFileName();
            files.Add(halves);

            PdfPageExporter.PdfExportCommand.WriteRotatedPages(file.InternalPrintFilePath, halves);

            using (var whole = PdfiumViewer.PdfDocument.Load(file.InternalPrintFilePath))
            using (var cut = PdfiumViewer.PdfDocument.Load(halves))
            {
                Assert.Equal(whole.PageCount * 2, cut.PageCount);
                Assert.Equal(whole.PageSizes[0].Width, cut.PageSizes[0].Width, 0);
                Assert.Equal(whole.PageSizes[0].Height / 2, cut.PageSizes[0].Height, 0);
            }
        }

        [Fact]
        public void DroppedOrPastedFilesAreCheckedThenLoaded()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            File.WriteAllText(file, "dropped");
            files.Add(file);
            string unknown = Path.ChangeExtension(file, ".xyz");
            File.WriteAllText(unknown, "unknown");
            files.Add(unknown);

            var refused = Drop(unknown);
            Call("HandleFileDrop", List, refused);
            Assert.Equal(DragDropEffects.None, refused.Effect);

            var accepted = Drop(file);
            Call("HandleFileDrop", List, accepted);
            Assert.NotEqual(DragDropEffects.None, accepted.Effect);
            Call("HandleFileDrop2", List, accepted);
            DateTime end = DateTime.Now.AddSeconds(20);
            while (List.Items.Count == 0 && DateTime.Now < end)
                Application.DoEvents();
            Assert.Equal(file, Assert.Single(List.Objects.Cast<FileEn>()).SourceFilePath);

            // A pasted list of paths is loaded the same way.
            string pasted = Path.ChangeExtension(unknown, ".text.txt");
            File.WriteAllText(pasted, "pasted");
            files.Add(pasted);
            WhileOpen(() => Call("ReportDuplicateFiles", null, EventArgs.Empty), dialog =>
            {
                if (dialog is LineListEditor.LineListForm lines && lines.Visible)
                {
                    Field<TextBox>(lines, "linesTextBox").Text = pasted;
                    Field<Button>(lines, "okButton").PerformClick();
                }
            });
            end = DateTime.Now.AddSeconds(20);
            while (List.Items.Count < 2 && DateTime.Now < end)
                Application.DoEvents();
            Assert.Equal(pasted, List.Objects.Cast<FileEn>().Last().SourceFilePath);
        }

        private static OlvDropEventArgs Drop(string file)
        {
            var args = new OlvDropEventArgs();
            typeof(OlvDropEventArgs).GetProperty(nameof(OlvDropEventArgs.DragEventArgs)).SetValue(args,
                new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
            return args;
        }
    }
}
