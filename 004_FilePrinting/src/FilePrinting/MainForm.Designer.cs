using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MiriVio.Controls;

namespace FilePrinting
{
    /// <summary>
    /// The main window's controls: the file list, the PDF preview with its page buttons, the price summary with its
    /// totals, the job copies and print buttons, and the menus. Each handler is wired to the event its body serves.
    /// </summary>
    internal partial class MainForm
    {
        private object bwTwoSidedPagesLabel;
        private object downButton;

        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();

            // The file list and its columns.
            ObjectListView files = new ObjectListView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, UseCellFormatEvents = true, View = View.Details, CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick, IsSimpleDropSink = true };
            fileListView = files;
            deleteColumn = Column(files, "", "", 28, false);
            infoColumn = Column(files, "", "", 28, false);
            fileColumn = Column(files, "File", "File", 220, false);
            pagesColumn = Column(files, "Pages", "Pages", 50, false);
            copiesColumn = Column(files, "Copies", "Copies", 60, true);
            printColumn = CheckColumn(files, "Print", "Print");
            duplexColumn = CheckColumn(files, "Two-sided", "Duplex");
            colorColumn = CheckColumn(files, "Colour", "Color");
            bordersColumn = CheckColumn(files, "Borders", "PrintBorders");
            printerColumn = Column(files, "Printer", "Printer", 140, true);
            rangeColumn = Column(files, "Range", "Range", 80, true);
            pagesPerSheetColumn = Column(files, "Pages per sheet", "PagesPerPage", 90, true);
            orientationColumn = Column(files, "Orientation", "OrientationPrintText", 90, true);
            columnsColumn = Column(files, "Columns", "ColsPrint", 60, true);
            rowsColumn = Column(files, "Rows", "RowsPrint", 60, true);
            printTypeColumn = Column(files, "Print type", "PrintingTypeText", 90, true);
            modifiedColumn = Column(files, "Modified", "ModifDate", 120, false);
            files.CellEditStarting += OnCellEditStarting;
            files.CellEditValidating += OnPrinterCellEditing;
            files.CellEditFinishing += OnPrinterCellEditFinished;
            // OnCellEditFinishing reads the row as edited and re-prices it, so it runs once the value is stored.
            files.CellEditFinished += OnCellEditFinishing;
            files.CellEditFinished += OnCellEditFinished;
            files.FormatCell += OnFormatCell;
            // FormatRowStyle is left unwired: it looks up a sub-item property by a hidden name (string 10142), which
            // the placeholder string table cannot give, so it would throw for every row that has a printer.
            files.SubItemChecking += OnSubItemChecking;
            files.CellRightClick += forwardControlToolStripMenuItem_Click;
            files.BeforeSorting += HandleBeforeSorting;
            files.CanDrop += HandleFileDrop;
            files.Dropped += HandleFileDrop2;
            files.ItemDrag += OnItemDrag;
            files.DragEnter += OnDragEnterFiles;
            files.DragOver += UpdateDropTarget;
            files.DragDrop += HandleFileListDrop;
            files.KeyDown += olvFilesToConvert_KeyDown;
            files.SelectedIndexChanged += OnFileListChanged;

            // The preview of the selected file, its labels and page buttons.
            Label pageSize = new Label { AutoSize = true };
            Label paperSize = new Label { AutoSize = true };
            Label scale = new Label { AutoSize = true };
            Label status = new Label { AutoSize = true };
            pageSizeLabel = pageSize;
            paperSizeLabel = paperSize;
            scaleLabel = scale;
            statusLabel = status;
            PdfPreviewControl preview = new PdfPreviewControl { BorderStyle = BorderStyle.Fixed3D, Size = new Size(210, 297) };
            preview.Click += OnPrintRequested;
            previewControl = preview;
            FlowLayoutPanel pageButtons = new FlowLayoutPanel { AutoSize = true };
            pageButtons.Controls.AddRange(new Control[]
            {
                NewButton("<<", OnFirstPageClicked), NewButton("<", OnPreviousPageClicked), NewButton(">", OnNextPageClicked),
                NewButton(">>", OnLastPageClicked), NewButton("< File", OnPreviousFileClicked), NewButton("File >", OnNextFileClicked),
                NewButton("Preview", OnPrintRequested)
            });
            FlowLayoutPanel previewPanel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 330, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            previewPanel.Controls.AddRange(new Control[] { preview, pageButtons, pageSize, paperSize, scale, status });
            previewArea = previewPanel;

            // The price summary and its totals.
            ObjectListView summary = new ObjectListView { Width = 560, Height = 90, FullRowSelect = true, View = View.Details };
            Column(summary, "Type", "PrinterType", 70, false);
            Column(summary, "One-sided pages", "OneFacePages", 70, false);
            Column(summary, "Price", "OneFacePrice", 60, false);
            Column(summary, "Total", "OneFaceTotalPrice", 60, false);
            Column(summary, "Two-sided pages", "TwoFacesPages", 70, false);
            Column(summary, "Price", "TwoFacesPrice", 60, false);
            Column(summary, "Total", "TwoFacesTotalPrice", 60, false);
            Column(summary, "Total price", "TotalPrice", 80, false);
            summaryListView = summary;
            TableLayoutPanel totals = new TableLayoutPanel { AutoSize = true, ColumnCount = 2 };
            bwOneSidedPagesLabel = Total(totals, "B/W one-sided pages");
            bwTwoSidedPagesLabel = Total(totals, "B/W two-sided pages");
            colorOneSidedPagesLabel = Total(totals, "Colour one-sided pages");
            colorTwoSidedPagesLabel = Total(totals, "Colour two-sided pages");
            bwPriceLabel = Total(totals, "B/W price");
            colorPriceLabel = Total(totals, "Colour price");
            totalPriceLabel = Total(totals, "Total price");
            itemCountLabel = Total(totals, "Files");
            totalsTable = totals;

            // The job: copies, stacking or collating, waiting between copies, locked prices.
            NumericUpDown quantity = new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 1, Width = 60 };
            quantity.ValueChanged += OnCopiesChanged;
            quantityBox = quantity;
            stackCheckBox = Toggle("Stack", null);
            collateCheckBox = Toggle("Collate", ToggleProgress);
            waitBetweenCopiesCheckBox = Toggle("Wait between copies", null);
            CheckBox lockPrices = Toggle("Lock prices", null);
            lockPrices.AutoCheck = false;
            lockPrices.Enabled = true;
            lockPrices.Click += OnLoadTotals;
            lockPricesCheckBox = lockPrices;
            CheckBox offline = new CheckBox { Text = "Print to offline printers", AutoSize = true };
            offlinePrintersCheckBox = offline;
            copyCount = new Label { AutoSize = true };
            progressBar = new ProgressBar { Width = 150, Visible = false };

            // The buttons.
            addFilesButton = NewButton("Add files", btnAddOutput_Click);
            printButton = NewButton("Print", OnPrintClicked);
            newJobButton = NewButton("New job", OnNewJobClicked);
            emptyTempFolderButton = NewButton("Empty temp folder", OnEmptyTempFolderClicked);
            upButton = NewButton("Up", OnMoveUpClicked);
            downButton = NewButton("Down", OnMoveDownClicked);
            pauseButton = NewButton("Pause", OnPauseClicked, false);
            resumeButton = NewButton("Resume", OnResumeClicked, false);
            cancelButton = NewButton("Cancel", OnCancelPrintClicked, false);
            copyCaptionLabel = new Label { Text = "Copy", AutoSize = true, Visible = false };
            FlowLayoutPanel jobPanel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            jobPanel.Controls.AddRange(new Control[]
            {
                (Control)addFilesButton, (Control)upButton, (Control)downButton, (Control)newJobButton, (Control)emptyTempFolderButton,
                new Label { Text = "Copies", AutoSize = true }, quantity, (Control)stackCheckBox, (Control)collateCheckBox, (Control)waitBetweenCopiesCheckBox,
                lockPrices, offline, (Control)printButton, (Control)pauseButton, (Control)resumeButton, (Control)cancelButton,
                (Control)copyCaptionLabel, (Control)copyCount, (Control)progressBar
            });
            jobButtonsPanel = jobPanel;
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 200 };
            bottom.Controls.AddRange(new Control[] { summary, totals });
            summaryPanel = bottom;
            Panel bottomButtons = new Panel { Dock = DockStyle.Bottom, Height = 70 };
            bottomButtons.Controls.Add(jobPanel);
            bottomButtonsPanel = bottomButtons;

            // The menus.
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(Menu("Job", MenuItem("New job", OnNewJobMenuClicked), MenuItem("Open saved job", ReloadFileList),
                MenuItem("Paste file list", ReportDuplicateFiles), MenuItem("Empty temp folder", OnEmptyTempFolderMenuClicked), MenuItem("Print summary", PrintFiles)));
            menu.Items.Add(Menu("Setup", MenuItem("Printers", OnPrintersMenuClicked), MenuItem("Prices", OnPricesMenuClicked), MenuItem("Layouts", OnLayoutsMenuClicked),
                MenuItem("Finishes", OnFinishesMenuClicked), MenuItem("Advanced printing", OnAdvancedPrintingMenuClicked), MenuItem("File types", OnFileTypesMenuClicked),
                MenuItem("General", OnGeneralMenuClicked)));
            menu.Items.Add(Menu("Help", MenuItem("Help", OnHelpClick), MenuItem("Manual", OnManualClick), MenuItem("About", OnAboutClick)));
            menuStrip = menu;

            // Printing runs on this worker.
            printWorker = new BackgroundWorker { WorkerReportsProgress = true };
            printWorker.DoWork += OnDoWork;
            printWorker.ProgressChanged += OnProgressChanged;
            printWorker.RunWorkerCompleted += OnWorkCompleted;

            Controls.Add(files);
            Controls.Add(previewPanel);
            Controls.Add(bottom);
            Controls.Add(bottomButtons);
            Controls.Add(menu);
            MainMenuStrip = menu;
            ClientSize = new Size(1200, 760);
            KeyPreview = false;
            Load += RunStartupChecks;
            FormClosing += ConfirmClose;
            ResumeLayout(false);
            PerformLayout();
        }

        private static OLVColumn Column(ObjectListView list, string text, string aspectName, int width, bool editable)
        {
            OLVColumn column = new OLVColumn { Text = text, AspectName = aspectName, Width = width, IsEditable = editable };
            list.AllColumns.Add(column);
            list.Columns.Add(column);
            return column;
        }

        private static OLVColumn CheckColumn(ObjectListView list, string text, string aspectName)
        {
            OLVColumn column = Column(list, text, aspectName, 60, true);
            column.CheckBoxes = true;
            return column;
        }

        private static Label Total(TableLayoutPanel table, string caption)
        {
            Label value = new Label { AutoSize = true };
            table.Controls.Add(new Label { Text = caption, AutoSize = true });
            table.Controls.Add(value);
            return value;
        }

        private static CheckBox Toggle(string text, EventHandler handler)
        {
            CheckBox toggle = new CheckBox { Text = text, Appearance = Appearance.Button, AutoSize = true, Enabled = false };
            if (handler != null)
                toggle.CheckedChanged += handler;
            return toggle;
        }

        private static Button NewButton(string text, EventHandler handler, bool visible = true)
        {
            Button button = new Button { Text = text, AutoSize = true, Visible = visible };
            button.Click += handler;
            return button;
        }

        private static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        private static ToolStripMenuItem MenuItem(string text, EventHandler handler) => new ToolStripMenuItem(text, null, handler);
    }
}
