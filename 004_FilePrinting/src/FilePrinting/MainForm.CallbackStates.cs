/*
 * Nested helper classes of MainForm that carry captured state (a printer, a file, a text, the form
 * itself) so their methods can be handed out as predicates, actions and BackgroundWorker handlers.
 * Every constructor except PriceRangeEvaluator's runs Localization.StringTable.Initialize and
 * Bootstrapper.Initializer.Initialize and leaves the public fields unset, so the creator fills
 * them before any method runs. PrintJob drives a batch: DoWork passes each queued name to
 * MainForm.ProcessPdfFile, OnProgressChanged either adds a file to the list view or advances the
 * progress display, and OnRunWorkerCompleted rebuilds the summary, selects the last item and tears
 * down the progress control.
 */
using System.Linq;
using System.Collections.Generic;

namespace FilePrinting {
    internal partial class MainForm : System.Windows.Forms.Form {
        private sealed partial class InstanceHolder {
            internal static void InitializeStatics() {
                Bootstrapper.Initializer.Initialize();
            }
            /// <summary>
            /// Tests the static instance field against null, so a caller can check before
            /// GetInstance hands that same field out.
            /// </summary>
            internal static bool IsInstanceNull() {
                return instance == null;
            }
            internal static MainForm.InstanceHolder GetInstance() {
                return instance;
            }
        }
        /// <summary>
        /// Printer must be assigned before MatchesPrinter runs, because that method reads
        /// Printer.VisibleName with no null check.
        /// </summary>
        private sealed class PrinterBinding {
            public Entities.Configuration.Printer Printer;
            public MainForm Form;
            public PrinterBinding() {
                InitializeLibrary();
                InitializeRuntime();
            }
            /// <summary>
            /// Takes the file's printer-name value through ValueConverter and returns what
            /// JuniperHolder.Invoke yields for that value, the printer's VisibleName and
            /// JuniperHolder.Secondary; the signature fits a predicate over a file collection.
            /// </summary>
            internal bool MatchesPrinter(Entities.FileEn f) {
                return JuniperHolder.Invoke(ValueConverter.Invoke(f, ValueConverter.PrinterName), Printer.VisibleName, JuniperHolder.Secondary);
            }
            internal static void InitializeLibrary() {
                Localization.StringTable.Initialize();
            }
            internal static void InitializeRuntime() {
                Bootstrapper.Initializer.Initialize();
            }
        }
        /// <summary>
        /// Files and Owner start null, so both must be set before AddFile or PrintFiles, or those
        /// calls throw NullReferenceException.
        /// </summary>
        private sealed class FileBatch {
            public System.Collections.Generic.List<Entities.FileEn> Files;
            public MainForm.PrinterBinding Owner;
            public FileBatch() {
                InitializeLibrary();
                InitializeRuntime();
            }
            internal void AddFile(Entities.FileEn a) {
                Files.Add(a);
            }
            /// <summary>
            /// The form is reached through Owner.Form, so the batch depends on a PrinterBinding
            /// whose Form is set; the whole list goes to StartPrintJobs, including an empty one.
            /// </summary>
            internal void PrintFiles() {
                Owner.Form.StartPrintJobs(Files);
            }
            internal static void InitializeLibrary() {
                Localization.StringTable.Initialize();
            }
            internal static void InitializeRuntime() {
                Bootstrapper.Initializer.Initialize();
            }
        }
        private sealed class FileNotifier {
            public Entities.FileEn File;
            public MainForm Form;
            public FileNotifier() {
                InitializeLibrary();
                Bootstrapper.Initializer.Initialize();
            }
            /// <summary>
            /// Converts the file to its full-path value and passes that string to the form's
            /// CheckFileInQueue.
            /// </summary>
            internal void SendFileName() {
                Form.CheckFileInQueue(ValueConverter.Invoke(File, ValueConverter.FullPath));
            }
            internal static void InitializeLibrary() {
                Localization.StringTable.Initialize();
            }
        }
        private sealed class MessageDialog {
            public string Text;
            public string Caption;
            public System.Windows.Forms.MessageBoxButtons Buttons;
            public System.Windows.Forms.MessageBoxIcon Icon;
            public MessageDialog() {
                InitializeLibrary();
                Bootstrapper.Initializer.Initialize();
            }
            /// <summary>
            /// Forwards the four stored fields plus QuinoaHolder.Instance to QuinoaHolder.Invoke
            /// and returns its DialogResult unchanged.
            /// </summary>
            internal System.Windows.Forms.DialogResult Show() {
                return QuinoaHolder.Invoke(Text, Caption, Buttons, Icon, QuinoaHolder.Instance);
            }
            internal static void InitializeLibrary() {
                Localization.StringTable.Initialize();
            }
        }
        private sealed class ColumnNameFilter {
            public string ColumnName;
            public ColumnNameFilter() {
                Localization.StringTable.Initialize();
                InitializeRuntime();
            }
            internal bool MatchesColumn(BrightIdeasSoftware.OLVColumn c) {
                return JuniperHolder.Invoke(c.AspectName, ColumnName, JuniperHolder.Secondary);
            }
            internal static void InitializeRuntime() {
                Bootstrapper.Initializer.Initialize();
            }
        }
        private sealed class FileContext {
            public string Text;
            public FileContext() {
                Localization.StringTable.Initialize();
                Bootstrapper.Initializer.Initialize();
            }
            /// <summary>
            /// Both sides pass through the same Normalize conversion before comparison: the file
            /// name taken from t, and Text. MatchesFileNameAlt performs the identical computation,
            /// so either gives the same answer for the same inputs.
            /// </summary>
            internal bool MatchesFileName(Entities.FileEn t) {
                return JuniperHolder.Invoke(ValueConverter.Invoke(ValueConverter.Invoke(t, ValueConverter.FileName), ValueConverter.Normalize), ValueConverter.Invoke(Text, ValueConverter.Normalize), JuniperHolder.Secondary);
            }
            internal bool MatchesFileNameAlt(Entities.FileEn t) {
                return JuniperHolder.Invoke(ValueConverter.Invoke(ValueConverter.Invoke(t, ValueConverter.FileName), ValueConverter.Normalize), ValueConverter.Invoke(Text, ValueConverter.Normalize), JuniperHolder.Secondary);
            }
        }
        private sealed class FileNameQueue {
            public MainForm Form;
            public System.Collections.Generic.List<string> FileNames;
            public FileNameQueue() {
                InitializeLibrary();
                InitializeRuntime();
            }
            /// <summary>
            /// The name goes straight to ProcessPdfFile with a null worker; FileNames is not read
            /// here, so this path runs outside PrintJob's loop.
            /// </summary>
            internal void QueueFileName(string f) {
                Form.ProcessPdfFile(f, null);
            }
            internal static void InitializeLibrary() {
                Localization.StringTable.Initialize();
            }
            internal static void InitializeRuntime() {
                Bootstrapper.Initializer.Initialize();
            }
        }
        private sealed class LinkPattern {
            public string Text;
            public LinkPattern() {
                InitializeLibrary();
                InitializeRuntime();
            }
            internal bool MatchesRegex(System.Text.RegularExpressions.Regex r) {
                return JasperHolder.Invoke(r, Text, JasperHolder.Secondary);
            }
            internal static void InitializeLibrary() {
                Localization.StringTable.Initialize();
            }
            internal static void InitializeRuntime() {
                Bootstrapper.Initializer.Initialize();
            }
        }
        /// <summary>
        /// Worker, Progress and Queue, including Queue.Form and Queue.FileNames, must all be set
        /// before the worker starts, since every handler dereferences them.
        /// </summary>
        private sealed class PrintJob {
            public System.ComponentModel.BackgroundWorker Worker;
            public MiriVio.Controls.ucProgress Progress;
            public MainForm.FileNameQueue Queue;
            public PrintJob() {
                InitializeLibrary();
                Bootstrapper.Initializer.Initialize();
            }
            /// <summary>
            /// Walks Queue.FileNames by index from 0. Example: with three names f takes 0, 1, 2; if
            /// Progress.Cancel turns true after the second file, the loop breaks before f reaches 2
            /// and the third file is never processed. An empty list skips the loop.
            /// </summary>
            internal void DoWork(object a, System.ComponentModel.DoWorkEventArgs c) {
                bool e = false;
                int f = 0;
                bool g = f < Queue.FileNames.Count;
                while (g) {
                    // Before each file, OliveHolder.Invoke receives the worker, the constant 2 and
                    // the boxed index f; OnProgressChanged later reads an index back from its
                    // event args to build its message.
                    OliveHolder.Invoke(Worker, 2, (object)f, OliveHolder.Primary);
                    Queue.Form.ProcessPdfFile(Queue.FileNames[f], Worker);
                    // Cancel is read only after a file finishes, so a request to stop never
                    // interrupts the file being processed.
                    e = Progress.Cancel;
                    if (e) {
                        break;
                    }
                    f++;
                    g = f < Queue.FileNames.Count;
                }
                // Reached both after the last file and after a cancel.
                SingletonHolder031.Invoke(System.Array.Empty<System.Threading.Tasks.Task>(), SingletonHolder031.Instance);
            }
            internal void OnProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
                // When this check yields 1 the payload is a FileEn: it is appended to the list
                // view and the count refreshed with a null argument, and the progress bar does not
                // move for that report.
                bool g = SingletonHolder035.IsBelowLimit(e, SingletonHolder035.Instance05) == 1;
                if (g) {
                    Entities.FileEn c = (Entities.FileEn)SingletonHolder090.Invoke(e, SingletonHolder090.Instance02);
                    Queue.Form.fileListView.AddObject(c);
                    Queue.Form.UpdateItemCount(default(System.Nullable<int>));
                    return;
                }
                System.Windows.Forms.ProgressBar o = Progress.ProgressIndicator;
                // Otherwise the bar's Value is read, raised by one and written back, one step per
                // report.
                ControlPropertySetter.Invoke(o, MemberTokens.Invoke(o, MemberTokens.Value) + 1, ControlPropertySetter.Value);
                object m = Localization.StringTable.GetString(24824);
                // The payload here is a zero-based index into FileNames; adding 1 makes it
                // one-based for display. Example: index 0 of 5 names is shown as 1 next to the
                // count 5 and a value derived from FileNames[0].
                int f = (int)SingletonHolder090.Invoke(e, SingletonHolder090.Instance02) + 1;
                Progress.Message = ZinniaHolder.Invoke((string)m, IntegerFormatter.Invoke(ref f, IntegerFormatter.Text), (object)Queue.FileNames.Count, SingletonHolder115.Invoke(Queue.FileNames[(int)SingletonHolder090.Invoke(e, SingletonHolder090.Instance02)], SingletonHolder115.Instance02), ZinniaHolder.Instance);
            }
            /// <summary>
            /// Runs once after DoWork returns, whether the loop finished or was cancelled.
            /// </summary>
            internal void OnRunWorkerCompleted(object a, System.ComponentModel.RunWorkerCompletedEventArgs c) {
                Queue.Form.BuildSummary();
                GingerHolder.Invoke(Queue.Form.fileListView, 1, System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent, GingerHolder.Instance);
                bool d = Queue.Form.fileListView.Objects != null;
                if (d) {
                    // The list view's objects are copied to a list only to count them; p is the
                    // last index. Example: 4 items give p = 3, so the last file is selected,
                    // brought into view and focused.
                    int f = System.Linq.Enumerable.ToList<Entities.FileEn>(System.Linq.Enumerable.Cast<Entities.FileEn>((System.Collections.IEnumerable)Queue.Form.fileListView.Objects)).Count;
                    int p = f - 1;
                    ((BrightIdeasSoftware.ObjectListView)Queue.Form.fileListView).SelectedIndex = p;
                    ControlPropertySetter.Invoke(Queue.Form.fileListView, p, ControlPropertySetter.VisibleIndex);
                    ControlActions.Invoke(Queue.Form.fileListView, ControlActions.Focus);
                }
                // The progress control is ended first, then passed with the form's Controls to
                // YonderHolder.Invoke, and ConfigureLayout runs last.
                Progress.EndProgress();
                YonderHolder.Invoke(Queue.Form.Controls, Progress, YonderHolder.Tertiary);
                Queue.Form.ConfigureLayout();
            }
            internal static void InitializeLibrary() {
                Localization.StringTable.Initialize();
            }
        }
        private sealed partial class PriceRangeEvaluator {
            /// <summary>
            /// MinPrice + MinOffset form the value tested by IsInRangeA and IsInRangeB; MaxPrice +
            /// MaxOffset form the value tested by IsInRangeC and IsInRangeD.
            /// </summary>
            public int MinPrice;
            public int MinOffset;
            public int MaxPrice;
            public int MaxOffset;
            public double FirstSummaryValue;
            public double SecondSummaryValue;
            public double ThirdSummaryValue;
            public double FourthSummaryValue;
            internal static MainForm.PriceRangeEvaluator Instance;
            public PriceRangeEvaluator() {
                EnsureLoaded();
                Bootstrapper.Initializer.Initialize();
            }
            /// <summary>
            /// A range matches when its start is at or below the value and its end at or above it,
            /// both bounds inclusive. Example: MinPrice 10 and MinOffset 5 give 15, which matches
            /// 11–20 and 15–15 but not 16–30. IsInRangeB applies the same test.
            /// </summary>
            internal bool IsInRangeA(Entities.Configuration.PrintingPricesRange p) {
                return MemberTokens.Invoke(p, MemberTokens.RangeStart) <= MinPrice + MinOffset && MemberTokens.Invoke(p, MemberTokens.RangeEnd) >= MinPrice + MinOffset;
            }
            internal bool IsInRangeB(Entities.Configuration.PrintingPricesRange p) {
                return MemberTokens.Invoke(p, MemberTokens.RangeStart) <= MinPrice + MinOffset && MemberTokens.Invoke(p, MemberTokens.RangeEnd) >= MinPrice + MinOffset;
            }
            internal bool IsInRangeC(Entities.Configuration.PrintingPricesRange p) {
                return MemberTokens.Invoke(p, MemberTokens.RangeStart) <= MaxPrice + MaxOffset && MemberTokens.Invoke(p, MemberTokens.RangeEnd) >= MaxPrice + MaxOffset;
            }
            /// <summary>
            /// Same result as IsInRangeC, written with an explicit branch: the end bound is read
            /// only when the start bound already holds, as &amp;&amp; does there.
            /// </summary>
            internal bool IsInRangeD(Entities.Configuration.PrintingPricesRange p) {
                if (MemberTokens.Invoke(p, MemberTokens.RangeStart) <= MaxPrice + MaxOffset) {
                    return MemberTokens.Invoke(p, MemberTokens.RangeEnd) >= MaxPrice + MaxOffset;
                }
                return false;
            }
            /// <summary>
            /// ApplySummaryPair writes the first two values into Slot1 and Slot2;
            /// ApplySummaryValues writes the third and fourth into those same slots, so on one
            /// summary the call made last decides what it holds.
            /// </summary>
            internal void ApplySummaryPair(Entities.PrintingSummaryEn l) {
                RiverHolder.Invoke(l, FirstSummaryValue, RiverHolder.Slot1);
                RiverHolder.Invoke(l, SecondSummaryValue, RiverHolder.Slot2);
            }
            internal void ApplySummaryValues(Entities.PrintingSummaryEn l) {
                RiverHolder.Invoke(l, ThirdSummaryValue, RiverHolder.Slot1);
                RiverHolder.Invoke(l, FourthSummaryValue, RiverHolder.Slot2);
            }
        }
    }
}
