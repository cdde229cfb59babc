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
        private object AARGm8Gboo;
        private object AUTG5yTwi3;

        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();

            // The file list and its columns.
            ObjectListView files = new ObjectListView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, UseCellFormatEvents = true, View = View.Details, CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick, IsSimpleDropSink = true };
            fileListView = files;
            BorderColumn = Column(files, "", "", 28, false);
            iconColumn = Column(files, "", "", 28, false);
            control1 = Column(files, "File", "File", 220, false);
            control2 = Column(files, "Pages", "Pages", 50, false);
            fileNameColumn = Column(files, "Copies", "Copies", 60, true);
            copiesColumn = CheckColumn(files, "Print", "Print");
            printerColumn = CheckColumn(files, "Two-sided", "Duplex");
            ErrorColumn = CheckColumn(files, "Colour", "Color");
            SizeColumn = CheckColumn(files, "Borders", "PrintBorders");
            printerColumn2 = Column(files, "Printer", "Printer", 140, true);
            StatusColumn = Column(files, "Range", "Range", 80, true);
            OrientationColumn = Column(files, "Pages per sheet", "PagesPerPage", 90, true);
            CopiesColumn = Column(files, "Orientation", "OrientationPrintText", 90, true);
            NameColumn = Column(files, "Columns", "ColsPrint", 60, true);
            DuplexColumn = Column(files, "Rows", "RowsPrint", 60, true);
            CommentColumn = Column(files, "Print type", "PrintingTypeText", 90, true);
            DateColumn = Column(files, "Modified", "ModifDate", 120, false);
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
            secondarySource = pageSize;
            primaryTemplate = paperSize;
            fallbackTemplate = scale;
            statusLabel = status;
            PdfPreviewControl preview = new PdfPreviewControl { BorderStyle = BorderStyle.Fixed3D, Size = new Size(210, 297) };
            preview.Click += OnPrintRequested;
            dataSource = preview;
            FlowLayoutPanel pageButtons = new FlowLayoutPanel { AutoSize = true };
            pageButtons.Controls.AddRange(new Control[]
            {
                NewButton("<<", OnFirstPageClicked), NewButton("<", OnFormShown), NewButton(">", OnSelectionChanged),
                NewButton(">>", OnLastPageClicked), NewButton("< File", OnPreviousFileClicked), NewButton("File >", OnNextFileClicked),
                NewButton("Preview", OnPrintRequested)
            });
            FlowLayoutPanel previewPanel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 330, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            previewPanel.Controls.AddRange(new Control[] { preview, pageButtons, pageSize, paperSize, scale, status });
            control3 = previewPanel;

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
            cancelButton2 = summary;
            TableLayoutPanel totals = new TableLayoutPanel { AutoSize = true, ColumnCount = 2 };
            pagesValueLabel = Total(totals, "B/W one-sided pages");
            AARGm8Gboo = Total(totals, "B/W two-sided pages");
            totalValueLabel = Total(totals, "Colour one-sided pages");
            amountValueLabel = Total(totals, "Colour two-sided pages");
            averageValueLabel = Total(totals, "B/W price");
            sheetsValueLabel = Total(totals, "Colour price");
            weightValueLabel = Total(totals, "Total price");
            itemCountLabel = Total(totals, "Files");
            control4 = totals;

            // The job: copies, stacking or collating, waiting between copies, locked prices.
            NumericUpDown quantity = new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 1, Width = 60 };
            quantity.ValueChanged += RefreshPreview;
            quantityBox = quantity;
            previewPicture = Toggle("Stack", null);
            jobOwner = Toggle("Collate", ToggleProgress);
            activeJobs = Toggle("Wait between copies", null);
            CheckBox lockPrices = Toggle("Lock prices", null);
            lockPrices.AutoCheck = false;
            lockPrices.Enabled = true;
            lockPrices.Click += OnLoadTotals;
            closeButton = lockPrices;
            CheckBox offline = new CheckBox { Text = "Print to offline printers", AutoSize = true };
            activeSelection = offline;
            copyCount = new Label { AutoSize = true };
            editPanel = new ProgressBar { Width = 150, Visible = false };

            // The buttons.
            cancelButton = NewButton("Add files", btnAddOutput_Click);
            openButton = NewButton("Print", InitializeLayout);
            refreshButton = NewButton("New job", SetBusy);
            deleteButton = NewButton("Empty temp folder", RunJob);
            refreshControl = NewButton("Up", LoadGroups);
            AUTG5yTwi3 = NewButton("Down", LoadSelectedFiles);
            startButton = NewButton("Pause", OnPrintClick, false);
            previewButton = NewButton("Resume", OnStopClick, false);
            addButton = NewButton("Cancel", OnPreviewClick2, false);
            saveButton = new Label { Text = "Copy", AutoSize = true, Visible = false };
            FlowLayoutPanel jobPanel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            jobPanel.Controls.AddRange(new Control[]
            {
                (Control)cancelButton, (Control)refreshControl, (Control)AUTG5yTwi3, (Control)refreshButton, (Control)deleteButton,
                new Label { Text = "Copies", AutoSize = true }, quantity, (Control)previewPicture, (Control)jobOwner, (Control)activeJobs,
                lockPrices, offline, (Control)openButton, (Control)startButton, (Control)previewButton, (Control)addButton,
                (Control)saveButton, (Control)copyCount, (Control)editPanel
            });
            control5 = jobPanel;
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 200 };
            bottom.Controls.AddRange(new Control[] { summary, totals });
            control6 = bottom;
            Panel bottomButtons = new Panel { Dock = DockStyle.Bottom, Height = 70 };
            bottomButtons.Controls.Add(jobPanel);
            control7 = bottomButtons;

            // The menus.
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(Menu("Job", MenuItem("New job", SetBusy2), MenuItem("Open saved job", ReloadFileList),
                MenuItem("Paste file list", ReportDuplicateFiles), MenuItem("Empty temp folder", RefreshListing), MenuItem("Print summary", PrintFiles)));
            menu.Items.Add(Menu("Setup", MenuItem("Printers", OnExportClick), MenuItem("Prices", OnSaveClick), MenuItem("Layouts", OnPreviewClick),
                MenuItem("Finishes", OnSettingsClick), MenuItem("Advanced printing", OnLookupClick), MenuItem("File types", OnWizardClick),
                MenuItem("General", ShowConfirmationDialog)));
            menu.Items.Add(Menu("Help", MenuItem("Help", OnHelpClick), MenuItem("Manual", OnManualClick), MenuItem("About", OnAboutClick)));
            menuStrip = menu;

            // Printing runs on this worker.
            printButton = new BackgroundWorker { WorkerReportsProgress = true };
            printButton.DoWork += OnDoWork;
            printButton.ProgressChanged += OnProgressChanged;
            printButton.RunWorkerCompleted += OnWorkCompleted;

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
