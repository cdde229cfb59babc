/*
 * Nested helpers of MainForm: FileEntry runs a step loop over a progress count and reports
 * completion through a key-changed event, and DelegateCache holds static delegate slots alongside
 * instance methods that test and read files, commands, list groups, columns and printers. A
 * FileEntry is built with a key and a progress value and sets its step size to 10. Start and Stop
 * flip its running flag, while Run walks Offset up to GetProgress. Both Cancel and the end of Run
 * deliver a KeyChangedEventArgs carrying Key to completedHandler. DelegateCache's static Instance
 * is created when the type is first used, and its constructor runs library and bootstrap
 * initialization.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities;
using Entities.Configuration;
using PluginBase;
using FormsPrinterSettings = System.Drawing.Printing.PrinterSettings;

namespace FilePrinting {
	internal partial class MainForm : Form {
		internal partial class FileEntry  {

			private int Offset {
				get { return offset; }
				set { offset = value; }
			}

			private int Limit {
				get { return limit; }
				set { limit = value; }
			}

			/// <summary>
			/// IsRunning reads and writes the isCancelled field, so Start stores true and Stop
			/// stores false into that same field; Run checks it after each step.
			/// </summary>
			private bool IsRunning {
				get { return isCancelled; }
				set { isCancelled = value; }
			}

			internal string Key {
				get { return key; }
			}

			/// <summary>
			/// Both static initializers run on every construction, before any field is set. The
			/// running flag starts false and the step size at 10; SetProgress then records the
			/// progress value that Run compares Offset against.
			/// </summary>
			internal FileEntry(string entryKey, int progress) {
				InitializeHost();
				InitializeLogging();
				limit = 10;
				isCancelled = false;
				key = entryKey;
				SetProgress(progress);
			}

			internal void Start() {
				IsRunning = true;
			}

			internal void Stop() {
				IsRunning = false;
			}

			/// <summary>
			/// Calls OnKeyChanged directly, so subscribers get the same event Run sends at its end,
			/// without the loop running.
			/// </summary>
			internal void Cancel() {
				OnKeyChanged(new KeyChangedEventArgs(Key));
			}

			/// <summary>
			/// Offset restarts at 0 on each call, and GetProgress is re-read on every pass, so a
			/// change to the progress value moves the bound mid-run.
			/// </summary>
			internal void Run() {
				Offset = 0;
				while (Offset < GetProgress()) {
					SingletonHolder030.Invoke(Limit, SingletonHolder030.Instance);
					// Offset moves only when IsRunning is false: with progress 25 and Limit 10,
					// offsets go 0, 10, 20, 30 and the loop ends after three invocations; while
					// IsRunning stays true, Offset holds still and the loop repeats.
					if (!IsRunning)
						Offset = Offset + Limit;
				}
				// Routes through the static RaiseKeyChanged, which casts the sender back to
				// FileEntry and calls the virtual OnKeyChanged, so an override also sees
				// completion.
				RaiseKeyChanged(this, new KeyChangedEventArgs(Key));
			}

			/// <summary>
			/// Copies completedHandler into a local before the null check so the handler that is
			/// tested is the one invoked; with no subscriber the event is dropped.
			/// </summary>
			protected virtual void OnKeyChanged(KeyChangedEventArgs args) {
				EventHandler<KeyChangedEventArgs> handler = completedHandler;
				if (handler != null)
					handler.Invoke(this, args);
			}

			/// <summary>
			/// cachedInstance is static, so every FileEntry shares it.
			/// </summary>
			internal static bool IsCurrentNull() {

				return cachedInstance == null;
			}

			/// <summary>
			/// A null cachedInstance yields null, while a value of any other type makes the cast
			/// throw InvalidCastException.
			/// </summary>
			internal static FileEntry GetCurrent() {

				return (FileEntry)cachedInstance;
			}

			internal static void InitializeHost() {
				Localization.StringTable.Initialize();
			}

			internal static void InitializeLogging() {
				Bootstrapper.Initializer.Initialize();
			}

			/// <summary>
			/// Both parameters are object and are cast without checks, so sender must be a
			/// FileEntry and args a KeyChangedEventArgs or the cast throws.
			/// </summary>
			internal static void RaiseKeyChanged(Object sender, Object args) {
				((FileEntry)sender).OnKeyChanged((KeyChangedEventArgs)args);
			}
		}

		[Serializable]
		private sealed partial class DelegateCache  {
			/// <summary>
			/// Created during type initialization, so the constructor's setup runs for this
			/// instance the first time DelegateCache is touched.
			/// </summary>
			public static readonly DelegateCache Instance = new DelegateCache();

			/// <summary>
			/// Static delegate slots; each field's type fixes which instance method signature below
			/// can be stored in it.
			/// </summary>
			public static Predicate<Entities.Configuration.PrintingSetting> MatchingSettingPredicate;

			public static Func<ICommand, bool> UpdateCommandFilter;

			public static Func<ICommand, string> UpdateCommandNameSelector;

			public static Func<ICommand, bool> AddCommandFilter;

			public static Func<ICommand, string> AddCommandNameSelector;

			public static Func<ICommand, bool> ReplaceCommandFilter;

			public static Func<ICommand, string> MenuNameSelector;

			public static Action<FileEn> IncrementCountAction;

			public static Action<FileEn> DecrementCountAction;

			public static Func<ListViewGroup, bool> NonEmptyGroupFilter;

			public static Func<ListViewGroup, string> GroupKeyTextSelector;

			public static Func<FileEn, string> FileNameSelector2;

			public static Func<ListViewGroup, bool> GroupValueFilter;

			public static Func<ListViewGroup, string> GroupTextSelector;

			public static Func<FileEn, string> FileTitleSelector2;

			public static Action<FileEn> ApplyPageAction;

			public static Action<FileEn> MarkProcessedAction;

			public static Action<FileEn> ClearFlagsAction;

			public static Func<FileEn, bool> FileFlaggedFilter;

			public static Func<OLVListItem, bool> ItemFlaggedFilter;

			public static Func<OLVListItem, FileEn> RowFileSelector;

			public static Action<FileEn> UnmarkFileAction;

			public static Func<FileEn, bool> FlaggedNotExcludedFilter;

			public static Func<FileEn, string> FileDisplayNameSelector2;

			public static Func<FileEn, bool> VisibleFileFilter;

			public static Func<FileEn, string> FileKeySelector;

			public static Func<OLVColumn, bool> EditableColumnFilter;

			public static Action<OLVColumn> MakeEditableAction;

			public static Predicate<Entities.Configuration.Printer> AvailablePrinterPredicate;

			public static Func<string, bool> FilterPredicate;

			public static Action<String> ConfirmAction;

			public static Func<FileEn, bool> FileFilter1;

			public static Func<FileEn, bool> FileFilter2;

			public static Func<FileEn, bool> FileFilter3;

			public static Func<FileEn, bool> FileFilter4;

			public static Func<FileEn, bool> FileFilter5;

			public static Predicate<Entities.Configuration.TipoImpresora> PrinterTypePredicate1;

			public static Predicate<Entities.Configuration.TipoImpresora> PrinterTypePredicate2; 

			public static Predicate<Entities.Configuration.TipoImpresora> PrinterTypePredicate3;

			public static Predicate<Entities.Configuration.TipoImpresora> PrinterTypePredicate4;

			public static Func<PrintingSummaryEn, bool> SummaryFilter1;

			public static Func<PrintingSummaryEn, bool> SummaryFilter2;

			public static Func<PrintingSummaryEn, bool> SummaryFilter3;

			public static Func<PrintingSummaryEn, int> SummaryCountSelector1;

			public static Func<PrintingSummaryEn, bool> SummaryFilter4;

			public static Func<PrintingSummaryEn, int> SummaryCountSelector2;

			public static Func<PrintingSummaryEn, bool> SummaryFilter5;

			public static Func<PrintingSummaryEn, int> SummaryCountSelector3;

			public static Func<PrintingSummaryEn, bool> SummaryFilter6;

			public static Func<PrintingSummaryEn, int> SummaryCountSelector4;

			public static Func<PrintingSummaryEn, double> SummaryAmountSelector1;

			public static Func<PrintingSummaryEn, bool> SummaryFilter7;

			public static Func<PrintingSummaryEn, double> SummaryAmountSelector2;

			public static Func<PrintingSummaryEn, bool> SummaryFilter8;

			public static Func<PrintingSummaryEn, double> SummaryAmountSelector3;

			public static Predicate<String> TextPredicate1;

			public static AspectGetterDelegate AspectGetter1;

			public static ImageGetterDelegate ImageGetter1;

			public static AspectToStringConverterDelegate AspectToStringConverter1;

			public static AspectGetterDelegate AspectGetter2;

			public static ImageGetterDelegate ImageGetter2;

			public static AspectToStringConverterDelegate AspectToStringConverter2;

			public static Func<ListViewItem, bool> ListItemFilter;

			public static Predicate<FileEn> FilePredicate1;

			public static Func<FileEn, string> FileTextSelector1;

			public static Func<DriveInfo, bool> DriveFilter;

			public static Func<DriveInfo, string> DriveNameSelector;

			public static Func<Entities.Configuration.Orientation, string> OrientationTextSelector1;

			public static Action<FileEn> FileAction1;

			public static Func<FileEn, bool> FileFilter6;

			public static Func<Entities.Configuration.Orientation, string> OrientationTextSelector2;

			public static Predicate<FileEn> FilePredicate2;

			public static Action<FileEn> FileAction2; 

			public static Action<FileEn> FileAction3;

			public static Action<FileEn> FileAction4;

			public static Action<FileEn> FileAction5;

			public static Action<FileEn> FileAction6;

			public static Action<FileEn> FileAction7;

			public static Func<FileEn, string> FileTextSelector2;

			public static Predicate<FileEn> FilePredicate3;

			public static Func<FileEn, bool> FileFilter7;

			public static Func<FileEn, bool> FileFilter8;

			public static Func<FileEn, bool> FileFilter9;

			public static Func<FileEn, int> FileCountSelector1;

			public static Func<FileEn, bool> FileFilter10;

			public static Func<FileEn, int> FileCountSelector2;

			public static Action<FileEn> FileAction8;

			public static Action<FileEn> FileAction9;

			public static Action<FileEn> FileAction10;

			public static Func<FileEn, string> FileTextSelector3;

			public static GroupKeyGetterDelegate GroupKeyGetter;

			public static Func<FileEn, string> FileTextSelector4;

			public static Func<FileEn, int> FileCountSelector3;

			public static Predicate<String> TextPredicate2;

			public static Predicate<String> TextPredicate3;

			public static Predicate<String> TextPredicate4;

			public static Predicate<String> TextPredicate5;

			public static Func<String, string> TextSelector1;

			public static Predicate<String> TextPredicate6;

			public static Func<FileEn, string> FileTextSelector5;

			public static Func<FileEn, string> FileTextSelector6;

			public static Func<String, string> TextSelector2;

			public static Func<IGrouping<string, string>, bool> GroupingFilter;

			public static Func<IGrouping<string, string>, string> GroupingKeySelector;

			public static Predicate<PrintingSummaryEn> SummaryPredicate1;

			public static Predicate<PrintingSummaryEn> SummaryPredicate2;

			public static Predicate<PrintingSummaryEn> SummaryPredicate3;

			public static Predicate<PrintingSummaryEn> SummaryPredicate4;

			private static DelegateCache instance;

			/// <summary>
			/// Each construction runs InitializeLibraries and then
			/// Bootstrapper.Initializer.Initialize, in that order.
			/// </summary>
			public DelegateCache() {
				InitializeLibraries();
				Bootstrapper.Initializer.Initialize();
			}

			internal bool IsMatchingSetting(PrintingSetting s) {
				return ColumnHelper.Invoke(s, ColumnHelper.SettingGetter);
			}

			/// <summary>
			/// Passes the runtime type read from p and the type resolved from ICommandUpdate's
			/// handle to ImplementsInterfaceCheck; IsAddCommand and IsReplaceCommand follow the
			/// same shape with ICommandAdd and ICommandReplace.
			/// </summary>
			internal bool IsUpdateCommand(ICommand p) {
				return ImplementsInterfaceCheck(SubItemHelper.Invoke(p, SubItemHelper.TypeGetter), TypeResolver.Invoke(typeof(ICommandUpdate).TypeHandle, TypeResolver.HandleResolver));
			}

			/// <summary>
			/// GetUpdateCommandName, GetAddCommandName and GetMenuName all return MenuName
			/// unchanged.
			/// </summary>
			internal string GetUpdateCommandName(ICommand p) {
				return p.MenuName;
			}

			internal bool IsAddCommand(ICommand p) {
				return ImplementsInterfaceCheck(SubItemHelper.Invoke(p, SubItemHelper.TypeGetter), TypeResolver.Invoke(typeof(ICommandAdd).TypeHandle, TypeResolver.HandleResolver));
			}

			internal string GetAddCommandName(ICommand p) {
				return p.MenuName;
			}

			internal bool IsReplaceCommand(ICommand p) {
				return ImplementsInterfaceCheck(SubItemHelper.Invoke(p, SubItemHelper.TypeGetter), TypeResolver.Invoke(typeof(ICommandReplace).TypeHandle, TypeResolver.HandleResolver));
			}

			internal string GetMenuName(ICommand p) {
				return p.MenuName;
			}

			/// <summary>
			/// Reads the count through SingletonHolder035 Instance09 and writes the count plus one
			/// back through UmbelHolder Slot15, so 4 becomes 5.
			/// </summary>
			internal void IncrementCount(FileEn f) {
				UmbelHolder.Invoke(f, SingletonHolder035.Invoke(f, SingletonHolder035.Instance09) + 1, UmbelHolder.Slot15);
			}

			/// <summary>
			/// Same slots as IncrementCount, but clamped at zero: 3 becomes 2, 1 becomes 0, and 0
			/// stays 0 because -1 is not above 0.
			/// </summary>
			internal void DecrementCount(FileEn f) {
				UmbelHolder.Invoke(f, SingletonHolder035.Invoke(f, SingletonHolder035.Instance09) - 1 <= 0 ? 0 : SingletonHolder035.Invoke(f, SingletonHolder035.Instance09) - 1, UmbelHolder.Slot15);
			}

			/// <summary>
			/// Converts g to an OLVGroup via SingletonHolder090, then requires a non-null Key and a
			/// false result from the EbonyHolder Slot3 test on the text of the group's key object.
			/// HasGroupValue differs only in checking GetGroupKeyObject for null instead of Key.
			/// </summary>
			internal bool IsGroupNonEmpty(ListViewGroup g) {
				return ((OLVGroup)SingletonHolder090.Invoke(g, SingletonHolder090.Instance03)).Key != null && !EbonyHolder.Invoke(ValueConverter.Invoke(GetGroupKeyObject((OLVGroup)SingletonHolder090.Invoke(g, SingletonHolder090.Instance03)), ValueConverter.ObjectToText), EbonyHolder.Slot3);
			}

			/// <summary>
			/// Gives the text of the OLVGroup's Key, while GetGroupText converts the result of
			/// GetGroupKeyObject instead.
			/// </summary>
			internal string GetGroupKeyText(ListViewGroup g) {
				return ValueConverter.Invoke(((OLVGroup)SingletonHolder090.Invoke(g, SingletonHolder090.Instance03)).Key, ValueConverter.ObjectToText);
			}

			/// <summary>
			/// GetFileName2, GetFileTitle2, GetFileDisplayName2 and GetFileKey all return the same
			/// FileToText conversion of f.
			/// </summary>
			internal string GetFileName2(FileEn f) {
				return ValueConverter.Invoke(f, ValueConverter.FileToText);
			}

			internal bool HasGroupValue(ListViewGroup g) {
				return GetGroupKeyObject((OLVGroup)SingletonHolder090.Invoke(g, SingletonHolder090.Instance03)) != null && !EbonyHolder.Invoke(ValueConverter.Invoke(GetGroupKeyObject((OLVGroup)SingletonHolder090.Invoke(g, SingletonHolder090.Instance03)), ValueConverter.ObjectToText), EbonyHolder.Slot3);
			}

			internal string GetGroupText(ListViewGroup g) {
				return ValueConverter.Invoke(GetGroupKeyObject((OLVGroup)SingletonHolder090.Invoke(g, SingletonHolder090.Instance03)), ValueConverter.ObjectToText);
			}

			internal string GetFileTitle2(FileEn f) {
				return ValueConverter.Invoke(f, ValueConverter.FileToText);
			}

			/// <summary>
			/// Sets the Instance19 flag to true; MarkFileProcessed does the same for Instance20.
			/// </summary>
			internal void MarkFileSelected(FileEn f) {
				SingletonHolder037.Invoke(f, true, SingletonHolder037.Instance19);
			}

			internal void MarkFileProcessed(FileEn f) {
				SingletonHolder037.Invoke(f, true, SingletonHolder037.Instance20);
			}

			/// <summary>
			/// Resets both flags set by MarkFileSelected and MarkFileProcessed; UnmarkFile has the
			/// identical body.
			/// </summary>
			internal void ClearFileFlags(FileEn f) {
				SingletonHolder037.Invoke(f, false, SingletonHolder037.Instance19);
				SingletonHolder037.Invoke(f, false, SingletonHolder037.Instance20);
			}

			internal bool IsFileFlagged2(FileEn f) {
				return ColumnHelper.Invoke(f, ColumnHelper.FileGetter);
			}

			/// <summary>
			/// Casts the row object from GetRowObject to FileEn before the flag check, so a row
			/// holding another type throws.
			/// </summary>
			internal bool IsItemFlagged(OLVListItem i) {
				return ColumnHelper.Invoke((FileEn)GetRowObject(i), ColumnHelper.FileGetter);
			}

			internal FileEn GetRowFile(OLVListItem i) {
				return (FileEn)i.RowObject;
			}

			internal void UnmarkFile(FileEn f) {
				SingletonHolder037.Invoke(f, false, SingletonHolder037.Instance19);
				SingletonHolder037.Invoke(f, false, SingletonHolder037.Instance20);
			}

			/// <summary>
			/// True only when the ControlActions FileCheck test is false and the FileGetter flag is
			/// true; IsFileVisible applies the same two tests.
			/// </summary>
			internal bool IsFlaggedAndNotExcluded(FileEn f) {
				return !ControlActions.Invoke(f, ControlActions.FileCheck) && ColumnHelper.Invoke(f, ColumnHelper.FileGetter);
			}

			internal string GetFileDisplayName2(FileEn f) {
				return ValueConverter.Invoke(f, ValueConverter.FileToText);
			}

			internal bool IsFileVisible(FileEn f) {
				return !ControlActions.Invoke(f, ControlActions.FileCheck) && ColumnHelper.Invoke(f, ColumnHelper.FileGetter);
			}

			internal string GetFileKey(FileEn f) {
				return ValueConverter.Invoke(f, ValueConverter.FileToText);
			}

			/// <summary>
			/// The cast to object selects the object-typed overload rather than this one, so the
			/// call does not recurse.
			/// </summary>
			internal bool IsColumnEditable(OLVColumn c) {
				return IsColumnEditable((object)c);
			}

			internal void MakeColumnEditable(OLVColumn c) {
				c.IsEditable = true;
			}

			/// <summary>
			/// A new System.Drawing.Printing.PrinterSettings is built on every call, so the value
			/// taken from it through BeechHolder Slot19 comes from settings read at call time
			/// before being matched against RealName.
			/// </summary>
			internal bool IsPrinterAvailable(Entities.Configuration.Printer p) {
				return JuniperHolder.Invoke(p.RealName, BeechHolder.Invoke(new FormsPrinterSettings(), BeechHolder.Slot19), JuniperHolder.Secondary);
			}
		}
	}
}
