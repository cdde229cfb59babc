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
        private bool isBusy;
        private readonly int pollIntervalMs;
        private List<Task> pendingTasks = new List<Task>();
        private List<string> ItemNames = new List<string>();
        private Entities.Enums.PrintingFormStatusEnum printStatus = Entities.Enums.PrintingFormStatusEnum.None;
        private object sortColumn = new BrightIdeasSoftware.OLVColumn();
        private double fallbackPriceSingle;
        private double fallbackPriceDouble;
        private double fallbackPriceMulti;
        private double fallbackPriceExtra;
        private object fileQueue;
        private object components = null;
        private ObjectListView fileListView;
        private object control1;
        private object control2;
        private object copiesColumn;
        private object control3;
        private object fileNameColumn;
        private object printerColumn2;
        private object OrientationColumn;
        private object printerColumn;
        private object control4;
        private object control5;
        private object control6;
        private object refreshControl;
        private object control7;
        private object control8;
        private object control9;
        private object pagesValueLabel;
        private object control10;
        private object openButton;
        private object control11;
        private object BorderColumn;
        private object control12;
        private object control13;
        private object statusLabel;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object itemCountLabel;
        private object control18;
        private object totalValueLabel;
        private object cancelButton2;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object weightValueLabel;
        private object control27;
        private object control28;
        private object control29;
        private object control30;
        private object control31;
        private object control32;
        private object amountValueLabel;
        private object control33;
        private object control34;
        private object control35;
        private object control36;
        private object averageValueLabel;
        private object sheetsValueLabel;
        private object control37;
        private object control38;
        private object quantityBox;
        private object control39;
        private object previewPicture;
        private object jobOwner;
        private object copyCount;
        private object activeJobs;
        private object StatusColumn;
        private System.ComponentModel.BackgroundWorker printButton;
        private object editPanel;
        private object cancelButton;
        private object control40;
        private object control41;
        private object CopiesColumn;
        private object DuplexColumn;
        private object NameColumn;
        private object dataSource;
        private object control42;
        private object refreshButton;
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
        private object iconColumn;
        private object SizeColumn;
        private object DateColumn;
        private object CommentColumn;
        private object control56;
        private object control57;
        private object control58;
        private object control59;
        private CheckBox activeSelection;
        private object startButton;
        private object saveButton;
        private object previewButton;
        private object addButton;
        private object deleteButton;
        private MenuStrip menuStrip;
        private object control60;
        private object control61;
        private object control62;
        private object closeButton;
        private object control63;
        private object secondarySource;
        private object primaryTemplate;
        private object control64;
        private object fallbackTemplate;
        private object ErrorColumn;
        internal static object instance;

        internal MainForm()
        {
            ResetCache();
            ShutdownServices();
            configuration = Entities.Configuration.AvailableFilesConfig.PDFExtension;
            configuredList1 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot1);
            configuredList2 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot2);
            configuredList3 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot3);
            configuredList4 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot4);
            configuredList5 = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot5);
            ignoredNames = DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot6);
            initialFolder = ValueConverter.Invoke(Entities.Configuration.Helper.FilesConfiguration, ValueConverter.Getter);
            isBusy = false;
            pollIntervalMs = 3000;

            if(!Enumerable.SequenceEqual(ByteSequenceHelper.Invoke(AnvilHolder.Invoke(SingletonHolder046.Invoke(SingletonHolder046.Instance01), AnvilHolder.Instance), ByteSequenceHelper.Converter), ByteSequenceHelper.Invoke(AnvilHolder.Invoke(SingletonHolder046.Invoke(SingletonHolder046.Instance02), AnvilHolder.Instance), ByteSequenceHelper.Converter)))
            {
                throw new UnauthorizedAccessException(GetResourceByIndex(0));
            }

			InitializeComponent();
        }
    }
}
