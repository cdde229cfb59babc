/*
 * Each static member casts an object argument to an ObjectListView, drop-sink, column, cell-event
 * or PdfPreviewControl type and then reads, sets or subscribes to one member of it.
 * EntryRepository keeps FileEntry items in a locked list. Enqueue adds an entry, subscribes to its
 * completion event and starts its Run on a task. When the entry raises completion, the repository
 * removes the entry whose Key equals the page name carried in KeyChangedEventArgs. FileEntry
 * stores its completion handlers in one delegate field that is updated with a compare-and-swap
 * loop.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BrightIdeasSoftware;
using MiriVio.Controls;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace FilePrinting
{
    partial class MainForm : Form
    {
        /// <summary>
        /// Each accessor does one direct cast, so an argument of another type throws
        /// InvalidCastException. A null list, column, sink, preview or args object throws
        /// NullReferenceException when its member is used. The string casts on values pass null
        /// through as null.
        /// </summary>
        internal static void SetDropEffect(object args, DragDropEffects effect) => ((OlvDropEventArgs)args).Effect = effect;
        internal static void SetInfoMessage(object args, object message) => ((OlvDropEventArgs)args).InfoMessage = (string)message;
        internal static object GetRowObject(object item) => ((OLVListItem)item).RowObject;
        internal static object GetDropSink(object listView) => ((ObjectListView)listView).DropSink;
        internal static void SetCanDropBetween(object dropSink, bool value) => ((SimpleDropSink)dropSink).CanDropBetween = value;
        internal static int GetDropTargetIndex(object dropSink) => ((SimpleDropSink)dropSink).DropTargetIndex;
        internal static object GetDropTargetItem(object dropSink) => ((SimpleDropSink)dropSink).DropTargetItem;
        internal static DropTargetLocation GetDropTargetLocation(object dropSink) => ((SimpleDropSink)dropSink).DropTargetLocation;
        internal static Point GetLowLevelScrollPosition(object listView) => ((ObjectListView)listView).LowLevelScrollPosition;
        internal static object GetModel(object args) => ((FormatRowEventArgs)args).Model;
        internal static void AddCellEditFinishing(object listView, object handler) => ((ObjectListView)listView).CellEditFinishing += (CellEditEventHandler)handler;
        internal static void AddCellEditStarting(object listView, object handler) => ((ObjectListView)listView).CellEditStarting += (CellEditEventHandler)handler;
        internal static void AddCellEditValidating(object listView, object handler) => ((ObjectListView)listView).CellEditValidating += (CellEditEventHandler)handler;
        internal static void SetTextAlign(object column, HorizontalAlignment value) => ((OLVColumn)column).TextAlign = value;
        internal static void SetColumnWidth(object column, int value) => ((OLVColumn)column).Width = value;
        internal static void SetAspectName(object column, object value) => ((OLVColumn)column).AspectName = (string)value;
        internal static void SetAutoCompleteEditorMode(object column, AutoCompleteMode value) => ((OLVColumn)column).AutoCompleteEditorMode = value;
        internal static void SetCheckBoxes(object column, bool value) => ((OLVColumn)column).CheckBoxes = value;
        internal static void SetAspectToStringFormat(object column, object value) => ((OLVColumn)column).AspectToStringFormat = (string)value;
        internal static void SetGroupable(object column, bool value) => ((OLVColumn)column).Groupable = value;
        internal static void SetIsVisible(object column, bool value) => ((OLVColumn)column).IsVisible = value;
        internal static object GetControls(object control) => ((Control)control).Controls;
        internal static void SetCurrentPage(object preview, int value) => ((PdfPreviewControl)preview).CurrentPage = value;
        internal static void SetPageHeightMM(object preview, double value) => ((PdfPreviewControl)preview).PageHeightMM = value;
        internal static void SetPageWidthMM(object preview, double value) => ((PdfPreviewControl)preview).PageWidthMM = value;
        internal static void SetPaperHeightMM(object preview, double value) => ((PdfPreviewControl)preview).PaperHeightMM = value;
        internal static void SetScalePercent(object preview, float value) => ((PdfPreviewControl)preview).scalePercent = value;
        internal static void SetTotalPages(object preview, int value) => ((PdfPreviewControl)preview).TotalPages = value;
        internal static void SetUseCellFormatEvents(object listView, bool value) => ((ObjectListView)listView).UseCellFormatEvents = value;
        internal static void SetView(object listView, View value) => ((ObjectListView)listView).View = value;

        /// <summary>
        /// The resource image is returned typed as object, so the caller casts it back to the image
        /// type it needs.
        /// </summary>
        internal static object GetDownArrowImage()
        {
            return MiriVio.Properties.Resources.down_arrow_30;
        }

        internal static object GetUpArrowImage()
        {
            return MiriVio.Properties.Resources.up_arrow_30;
        }

        internal static object GetColumnAspectName(object column) => ((OLVColumn)column).AspectName;
        internal static object GetCellItem(object args) => ((CellEventArgs)args).Item;
        internal static void RemoveListObject(object listView, object model) => ((ObjectListView)listView).RemoveObject(model);

        /// <summary>
        /// Carries the name of a finished page from a FileEntry to the repository, which uses it as
        /// the key to remove that entry.
        /// </summary>
        public class KeyChangedEventArgs : EventArgs
        {
            /// <summary>
            /// The name goes through the setter, so GetPageName returns exactly what was passed in,
            /// including null.
            /// </summary>
            public KeyChangedEventArgs(string pageName)
            {

                SetPageName(pageName);
            }

            public string GetPageName() => pageName;
            public void SetPageName(string value) { pageName = value; }
            private string pageName;
        }
        /// <summary>
        /// Holds the entries in flight, and each entry removes itself from the list through its
        /// completion event.
        /// </summary>
        private class EntryRepository
        {
            // Entries are added by the print worker, removed by each entry's task as it completes and read or cleared by
            // the window, so each use of the list holds its lock.
            internal void StartAll() { lock (Entries) Entries.ForEach(entry => entry.Start()); }
            /// <summary>
            /// The entries are iterated from a copy. A cancel that raises completion on the same
            /// thread re-enters the lock, which Monitor allows, and removes from the list while the
            /// copy is still being iterated.
            /// </summary>
            internal void Cancel() { lock (Entries) new List<FileEntry>(Entries).ForEach(entry => entry.Cancel()); }
            internal void RunAll() { lock (Entries) Entries.ForEach(entry => entry.Stop()); }
            internal void ClearPages() { lock (Entries) Entries.Clear(); }
            /// <summary>
            /// Returns an array copy, so callers can enumerate without the lock, and later adds or
            /// removals don't change it.
            /// </summary>
            internal FileEntry[] Snapshot() { lock (Entries) return Entries.ToArray(); }
            internal void RemoveByName(string name) {
                    // Find returns the first entry whose Key equals the name (an ordinal,
                    // case-sensitive comparison), or null. Remove(null) returns false and leaves
                    // the list unchanged, so an unknown name is ignored. With duplicate names,
                    // only the first match is removed. An entry whose Key isn't a string throws
                    // InvalidCastException.
                    lock (Entries) Entries.Remove(Entries.Find(entry => ((string)entry.Key).Equals(name)));
            }
            internal FileEntry FindByName(string name) {
                    // Returns the first entry with a matching Key, or null when none matches.
                    lock (Entries) return Entries.Find(entry => ((string)entry.Key).Equals(name));
            }
            /// <summary>
            /// The entry is listed before its handler is attached and its task starts. Whenever Run
            /// raises completion, the entry is therefore already in the list, and RemoveByName
            /// finds it.
            /// </summary>
            internal void Enqueue(FileEntry entry) { 
                    lock (Entries) Entries.Add(entry);
                    // Subscribing before StartNew makes sure a Run that finishes at once still
                    // reaches the handler.
                    entry.AddCompleted(new EventHandler<KeyChangedEventArgs>(OnPageEventArgsCompleted));
                    Task task = WrenHolder.Invoke(WrenHolder.Instance).StartNew(new Action(() => entry.Run()));
                    ResourceReleaser.KeepAlive(task, ResourceReleaser.Instance);
            }

            /// <summary>
            /// The entry is found by the page name in the event args, not by sender, so removal
            /// only works when that name equals the entry's Key.
            /// </summary>
            private void OnPageEventArgsCompleted(object sender, KeyChangedEventArgs args) => RemoveByName((string)args.GetPageName());
            public EntryRepository()
            {
                    Entries = new List<FileEntry>();
            }
            internal List<FileEntry> Entries;
        }
        internal partial class FileEntry
        {
            /// <summary>
            /// Holds the combined invocation list of completion subscribers, and is null when there
            /// are none.
            /// </summary>
            private EventHandler<KeyChangedEventArgs> completedHandler;
            private int progressValue;
            private int offset;
            private int limit;
            private bool isCancelled;
            private readonly string key;

            /// <summary>
            /// The loop reads the field, builds the combined delegate and stores it only if the
            /// field still holds the value that was read. Otherwise it retries with the value
            /// CompareExchange returned. For example, threads A and B both read null and A stores
            /// A. B's exchange then returns A, which differs from null, so B retries and stores
            /// A+B, and neither subscription is lost.
            /// </summary>
            public void AddCompleted(EventHandler<KeyChangedEventArgs> value)
            { EventHandler<KeyChangedEventArgs> current; EventHandler<KeyChangedEventArgs> original; current = completedHandler; do { original = current; EventHandler<KeyChangedEventArgs> combined = (EventHandler<KeyChangedEventArgs>)Delegate.Combine(original, value); current = Interlocked.CompareExchange(ref completedHandler, combined, original); }while (current != original); }

            /// <summary>
            /// Uses the same retry loop as AddCompleted. Delegate.Remove drops the last occurrence
            /// of the value's invocation list, leaves the field unchanged if the value was never
            /// added, and yields null when the last handler is removed.
            /// </summary>
            public void RemoveCompleted(EventHandler<KeyChangedEventArgs> value)
            { EventHandler<KeyChangedEventArgs> current; EventHandler<KeyChangedEventArgs> original; current = completedHandler; do { original = current; EventHandler<KeyChangedEventArgs> remaining = (EventHandler<KeyChangedEventArgs>)Delegate.Remove(original, value); current = Interlocked.CompareExchange(ref completedHandler, remaining, original); }while (current != original); }

            private int GetProgress() { return progressValue; }
            private void SetProgress(int value) { progressValue = value; }
        }
    }
}
