/*
 * Builds the main printing window. The constructor calls ResetCache and ShutdownServices, fills
 * its readonly settings from Entities.Configuration.Helper.FilesConfiguration, and builds the
 * controls only after that. Between those steps it runs SingletonHolder046.Instance01 and
 * Instance02 through the same AnvilHolder and ByteSequenceHelper chain and refuses to build the
 * form when the two results differ. Beside the many control fields, a few fields keep run state: a
 * busy flag, a print status, pending tasks and item names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using FilePrinting;
using BrightIdeasSoftware;
using System.Runtime.CompilerServices;
using System.IO.Compression;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {

		private object pageHost;
        private readonly object configuration;
        private readonly List<string> configuredList1;
        private readonly List<string> configuredList2;
        private readonly List<string> configuredList3;
        private readonly List<string> configuredList4;
        private readonly List<string> configuredList5;
        private readonly List<string> ignoredNames;
        private readonly object initialFolder;
        private object extractFolder;
        /// <summary>
        /// Cleared to false in the constructor, so a new form starts idle.
        /// </summary>
        private bool isBusy;
        /// <summary>
        /// Readonly and set only in the constructor to 3000, so the interval is 3 seconds for the
        /// form's whole life.
        /// </summary>
        private readonly int pollIntervalMs;
        /// <summary>
        /// Starts empty for each form instance; it is a field, not static, so tasks are not shared
        /// between forms.
        /// </summary>
        private List<Task> pendingTasks = new List<Task>();
        private List<string> ItemNames = new List<string>();
        /// <summary>
        /// Starts at None before any print work has been started.
        /// </summary>
        private Entities.Enums.PrintingFormStatusEnum printStatus = Entities.Enums.PrintingFormStatusEnum.None;
        /// <summary>
        /// Holds a fresh OLVColumn from the start rather than null, though it is typed as object.
        /// </summary>
        private object sortColumn = new BrightIdeasSoftware.OLVColumn();
        /// <summary>
        /// These four prices are not assigned in the constructor, so they stay at the double
        /// default of 0 until other code sets them.
        /// </summary>
        private double fallbackPriceSingle;
        private double fallbackPriceDouble;
        private double fallbackPriceMulti;
        private double fallbackPriceExtra;
        private object fileQueue;
        private object components = null;
        private ObjectListView fileListView;
        private object fileColumn;
        private object pagesColumn;
        private object printColumn;
        private object previewArea;
        private object copiesColumn;
        private object printerColumn;
        private object pagesPerSheetColumn;
        private object duplexColumn;
        private object totalsTable;
        private object jobButtonsPanel;
        private object summaryPanel;
        private object upButton;
        private object bottomButtonsPanel;
        private object control8;
        private object control9;
        private object bwOneSidedPagesLabel;
        private object control10;
        private object printButton;
        private object control11;
        private object deleteColumn;
        private object control12;
        private object control13;
        private object statusLabel;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object itemCountLabel;
        private object control18;
        private object colorOneSidedPagesLabel;
        private object summaryListView;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object totalPriceLabel;
        private object control27;
        private object control28;
        private object control29;
        private object control30;
        private object control31;
        private object control32;
        private object colorTwoSidedPagesLabel;
        private object control33;
        private object control34;
        private object control35;
        private object control36;
        private object bwPriceLabel;
        private object colorPriceLabel;
        private object control37;
        private object control38;
        private object quantityBox;
        private object control39;
        private object stackCheckBox;
        private object collateCheckBox;
        private object copyCount;
        private object waitBetweenCopiesCheckBox;
        private object rangeColumn;
        private System.ComponentModel.BackgroundWorker printWorker;
        private object progressBar;
        private object addFilesButton;
        private object control40;
        private object control41;
        private object orientationColumn;
        private object rowsColumn;
        private object columnsColumn;
        private object previewControl;
        private object control42;
        private object newJobButton;
        private object control43;
        private object control44;
        private object control45;
        private object control46;
        private object control47;
        private object control48;
        private object control49;
        private object control50;
        private object control51;
        private object control52;
        private object control53;
        private object control54;
        private object control55;
        private object infoColumn;
        private object bordersColumn;
        private object modifiedColumn;
        private object printTypeColumn;
        private object control56;
        private object control57;
        private object control58;
        private object control59;
        private CheckBox offlinePrintersCheckBox;
        private object pauseButton;
        private object copyCaptionLabel;
        private object resumeButton;
        private object cancelButton;
        private object emptyTempFolderButton;
        private MenuStrip menuStrip;
        private object control60;
        private object control61;
        private object control62;
        private object lockPricesCheckBox;
        private object control63;
        private object pageSizeLabel;
        private object paperSizeLabel;
        private object control64;
        private object scaleLabel;
        private object colorColumn;
        /// <summary>
        /// Static, so there is one value for all MainForm instances, and the constructor does not
        /// set it.
        /// </summary>
        internal static object instance;

        internal MainForm()
        {
            // Runs before any readonly field is assigned, so these two calls can only use fields
            // that have initializers or default values.
            ResetCache();
            ShutdownServices();
            configuration = Entities.Configuration.AvailableFilesConfig.PDFExtension;
            // Lists one to five and ignoredNames below all come from the same DuskHolder.Invoke
            // call on FilesConfiguration. Only the slot argument changes, Slot1 through Slot6, and
            // the sixth slot feeds ignoredNames.
            configuredList1 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot1);
            configuredList2 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot2);
            configuredList3 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot3);
            configuredList4 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot4);
            configuredList5 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot5);
            ignoredNames = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot6);
            // The folder comes from ValueConverter with its Getter on the same configuration
            // source, not from DuskHolder, and it is kept as object.
            initialFolder = ValueConverter.Invoke(Entities.Configuration.Helper.FilesConfiguration, ValueConverter.Getter);
            isBusy = false;
            pollIntervalMs = 3000;

            // Both sides pass through identical AnvilHolder.Invoke and ByteSequenceHelper.Invoke
            // steps and differ only in Instance01 versus Instance02. SequenceEqual compares them
            // element by element, so any difference in length or in a single element takes the
            // throw branch. A null sequence on either side makes SequenceEqual throw
            // ArgumentNullException instead.
            if(!Enumerable.SequenceEqual(ByteSequenceHelper.Invoke(AnvilHolder.Invoke(SingletonHolder046.Invoke(SingletonHolder046.Instance01), AnvilHolder.Instance), ByteSequenceHelper.Converter), ByteSequenceHelper.Invoke(AnvilHolder.Invoke(SingletonHolder046.Invoke(SingletonHolder046.Instance02), AnvilHolder.Instance), ByteSequenceHelper.Converter)))
            {
                // The message text comes from GetResourceByIndex(0). Throwing here ends the
                // constructor before InitializeComponent, so the caller gets no form and no
                // controls are created.
                throw new UnauthorizedAccessException(GetResourceByIndex(0));
            }

			// Comes last, so the configuration lists and settings above are already in place for
			// anything InitializeComponent wires up. It is reached only when the byte check
			// passes.
			InitializeComponent();
        }
    }
}
