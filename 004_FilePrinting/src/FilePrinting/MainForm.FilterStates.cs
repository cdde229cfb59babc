/*
 * Holds small state objects that MainForm captures for its printer, file-list and menu handling.
 * Each nested class keeps one or more public fields that the caller fills after construction, and
 * exposes instance methods whose signatures suit predicates or actions over printers, files or
 * list items. Most matchers pass a printer name and a value read from a captured file, edit event
 * or combo box to JuniperHolder.Invoke and return its boolean. Every constructor here calls
 * Localization.StringTable.FIhqKk7tvL and then Bootstrapper.Initializer.k998bJqzh5uKx, in that
 * order. Most classes also pair a static Instance slot with IsInstanceNull and GetInstance, which
 * read that slot but never assign it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        private sealed partial class PriceRangeEvaluator
        {
            /// <summary>
            /// Calls only the string table routine. The constructors below also call
            /// Bootstrapper.Initializer.
            /// </summary>
            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            /// <summary>
            /// Lets a caller test the static slot before it calls GetInstance, because GetInstance
            /// does not create an instance.
            /// </summary>
            internal static bool IsInstanceNull()
            {
                return Instance == null;
            }

            /// <summary>
            /// Returns the stored Instance as it is, so the result is null until something assigns
            /// the slot.
            /// </summary>
            internal static MainForm.PriceRangeEvaluator GetInstance()
            {
                return Instance;
            }
        }

        /// <summary>
        /// Captures one name so that printers can be tested against it.
        /// </summary>
        private sealed class NameFilter
        {
            /// <summary>
            /// The constructor leaves this null, so it must be assigned before MatchesPrinterName
            /// runs.
            /// </summary>
            public string ExpectedName;

            internal static MainForm.NameFilter Instance;

            public NameFilter()
            {
                // The string table call comes before the Initializer call. Every constructor in
                // this partial class uses that same order.
                MainForm.NameFilter.EnsureLoaded();
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            /// <summary>
            /// Uses the printer's VisibleName, not its RealName. The Printer-to-bool signature lets
            /// this method serve as a predicate over a printer list. A null p throws
            /// NullReferenceException before JuniperHolder.Invoke is reached.
            /// </summary>
            internal bool MatchesPrinterName(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, this.ExpectedName, JuniperHolder.Secondary);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.NameFilter.Instance == null;
            }

            internal static MainForm.NameFilter GetInstance()
            {
                return MainForm.NameFilter.Instance;
            }
        }

        /// <summary>
        /// Captures a file entry and tests printers against the printer name derived from that
        /// file.
        /// </summary>
        private sealed class FileFilterState
        {
            public Entities.FileEn File;

            /// <summary>
            /// This slot is private, so only members of this class can assign it. The two accessors
            /// below only read it.
            /// </summary>
            private static MainForm.FileFilterState Instance;

            public FileFilterState()
            {
                Localization.StringTable.FIhqKk7tvL();
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            /// <summary>
            /// Derives the name from File with ValueConverter.PrinterName on every call.
            /// Reassigning File between calls therefore changes the result, and File must be set
            /// before the first call.
            /// </summary>
            internal bool MatchesFilePrinter(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke(this.File, ValueConverter.PrinterName), JuniperHolder.Secondary);
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.FileFilterState.Instance == null;
            }

            internal static MainForm.FileFilterState GetInstance()
            {
                return MainForm.FileFilterState.Instance;
            }
        }

        /// <summary>
        /// Keeps the ObjectListView sub-item checking event and matches printers against the file
        /// in that event's row.
        /// </summary>
        private sealed class CheckedItemFilter
        {
            public BrightIdeasSoftware.SubItemCheckingEventArgs Args;

            internal static MainForm.CheckedItemFilter Instance;

            public CheckedItemFilter()
            {
                MainForm.CheckedItemFilter.EnsureLoaded();
                MainForm.CheckedItemFilter.EnsureConfigured();
            }

            /// <summary>
            /// Reads the row object through GetRowObject and casts it to FileEn. A row that holds
            /// any other type throws InvalidCastException.
            /// </summary>
            internal bool MatchesCheckedFile(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke((Entities.FileEn)MainForm.CheckedItemFilter.GetRowObject(this.Args), ValueConverter.PrinterName), JuniperHolder.Secondary);
            }

            /// <summary>
            /// Has the same body as MatchesCheckedFile, so both return the same answer for the same
            /// Args and printer.
            /// </summary>
            internal bool MatchesCheckedRow(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke((Entities.FileEn)MainForm.CheckedItemFilter.GetRowObject(this.Args), ValueConverter.PrinterName), JuniperHolder.Secondary);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureConfigured()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.CheckedItemFilter.Instance == null;
            }

            internal static MainForm.CheckedItemFilter GetInstance()
            {
                return MainForm.CheckedItemFilter.Instance;
            }

            /// <summary>
            /// Casts the untyped argument back to SubItemCheckingEventArgs and returns RowObject.
            /// An argument of another type throws InvalidCastException, and null throws
            /// NullReferenceException.
            /// </summary>
            internal static object GetRowObject(object a)
            {
                return ((BrightIdeasSoftware.SubItemCheckingEventArgs)a).RowObject;
            }
        }

        /// <summary>
        /// Holds a cell-edit event and tests orientation entries and printers against the FileEn in
        /// the edited row.
        /// </summary>
        private sealed class CellEditContext
        {
            public BrightIdeasSoftware.CellEditEventArgs EditArgs;

            internal static MainForm.CellEditContext Instance;

            /// <summary>
            /// EditArgs is not set here. Every method below reads its RowObject, so EditArgs must
            /// be assigned first.
            /// </summary>
            public CellEditContext()
            {
                MainForm.CellEditContext.EnsureLoaded();
                MainForm.CellEditContext.EnsureConfigured();
            }

            /// <summary>
            /// Passes only when two checks agree: an orientation code, then a pages-per-page
            /// comparison.
            /// </summary>
            internal bool MatchesOrientation(Entities.Configuration.Orientation f)
            {
                // Reads the entry's orientation through SingletonHolder049 with Instance03. The
                // value is compared below as an int.
                Entities.Enums.OrientationEnum orientation = SingletonHolder049.Invoke(f, SingletonHolder049.Instance03);
                int expected;
                // The expected code is 1 when ColumnHelper.Invoke with OriginalPortrait is true
                // for the row's file, and 2 otherwise. For example, if the flag is false the
                // expected code is 2, so an entry whose orientation value is 1 is rejected.
                if (ColumnHelper.Invoke((Entities.FileEn)MainForm.CellEditContext.GetRowObject(this.EditArgs), ColumnHelper.OriginalPortrait))
                {
                    expected = 1;
                }
                else
                {
                    expected = 2;
                }
                // A mismatch returns false before the second comparison runs, so PagesPerPage is
                // read only when the codes agree.
                if ((int)orientation != expected)
                {
                    return false;
                }
                // Both sides come from ValueConverter: Converter3 is applied to the orientation
                // entry and PagesPerPage to the row's file.
                return JuniperHolder.Invoke(ValueConverter.Invoke(f, ValueConverter.Converter3), ValueConverter.Invoke((Entities.FileEn)MainForm.CellEditContext.GetRowObject(this.EditArgs), ValueConverter.PagesPerPage), JuniperHolder.Secondary);
            }

            /// <summary>
            /// Makes three pairwise comparisons between entry f and the row's file, and all three
            /// must agree. The first disagreement returns false and skips the rest. For the
            /// IsBelowLimit pairs, both true or both false counts as agreement.
            /// </summary>
            internal bool IsOrientationChecked(Entities.Configuration.Orientation f)
            {
                if (SingletonHolder049.Invoke(f, SingletonHolder049.Instance01) != SingletonHolder049.Invoke((Entities.FileEn)MainForm.CellEditContext.GetRowObject(this.EditArgs), SingletonHolder049.Instance02))
                {
                    return false;
                }
                // The entry is checked with Instance10 and the file with Instance16. The two sides
                // use different holders, so their order matters.
                if (SingletonHolder035.IsBelowLimit(f, SingletonHolder035.Instance10) != SingletonHolder035.IsBelowLimit((Entities.FileEn)MainForm.CellEditContext.GetRowObject(this.EditArgs), SingletonHolder035.Instance16))
                {
                    return false;
                }
                // Reads RowObject directly from EditArgs rather than through GetRowObject. Both
                // routes reach the same object.
                return SingletonHolder035.IsBelowLimit(f, SingletonHolder035.Instance11) == SingletonHolder035.IsBelowLimit((Entities.FileEn)this.EditArgs.RowObject, SingletonHolder035.Instance17);
            }

            internal bool MatchesFileName(Entities.Configuration.Printer p)
            {
                // Uses the same VisibleName test as the other printer matchers, applied to the
                // file in the edited row.
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke((Entities.FileEn)MainForm.CellEditContext.GetRowObject(this.EditArgs), ValueConverter.PrinterName), JuniperHolder.Secondary);
            }

            /// <summary>
            /// Returns the same result as MatchesFileName, but reads RowObject without the static
            /// helper.
            /// </summary>
            internal bool MatchesRowFileName(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke((Entities.FileEn)this.EditArgs.RowObject, ValueConverter.PrinterName), JuniperHolder.Secondary);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureConfigured()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.CellEditContext.Instance == null;
            }

            internal static MainForm.CellEditContext GetInstance()
            {
                return MainForm.CellEditContext.Instance;
            }

            internal static object GetRowObject(object a)
            {
                // Casts the argument to CellEditEventArgs. Any other type throws
                // InvalidCastException, and null throws NullReferenceException.
                return ((BrightIdeasSoftware.CellEditEventArgs)a).RowObject;
            }
        }

        /// <summary>
        /// Matches printers against the value held by the combo box used as the cell editor.
        /// </summary>
        private sealed class ComboBoxCellFilter
        {
            public BrightIdeasSoftware.CellEditEventArgs ComboEditArgs;

            /// <summary>
            /// This slot is private, unlike the one in EditorComboFilter, so only this class can
            /// assign it.
            /// </summary>
            private static MainForm.ComboBoxCellFilter Instance;

            public ComboBoxCellFilter()
            {
                Localization.StringTable.FIhqKk7tvL();
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            /// <summary>
            /// Casts the editor Control to ComboBox, so a cell edited with another control type
            /// throws InvalidCastException. The combo value is read through SingletonHolder090 with
            /// Instance04 and converted with ValueConverter.Default before the comparison.
            /// </summary>
            internal bool MatchesComboValue(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke(SingletonHolder090.Invoke((System.Windows.Forms.ComboBox)this.ComboEditArgs.Control, SingletonHolder090.Instance04), ValueConverter.Default), JuniperHolder.Secondary);
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.ComboBoxCellFilter.Instance == null;
            }

            internal static MainForm.ComboBoxCellFilter GetInstance()
            {
                return MainForm.ComboBoxCellFilter.Instance;
            }
        }

        /// <summary>
        /// Has the same matching logic as ComboBoxCellFilter, but exposes its Instance slot
        /// internally.
        /// </summary>
        private sealed class EditorComboFilter
        {
            public BrightIdeasSoftware.CellEditEventArgs CellArgs;

            internal static MainForm.EditorComboFilter Instance;

            public EditorComboFilter()
            {
                MainForm.EditorComboFilter.EnsureLoaded();
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal bool MatchesComboText(Entities.Configuration.Printer p)
            {
                // Gives the same result as ComboBoxCellFilter.MatchesComboValue for the same
                // editor and printer.
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke(SingletonHolder090.Invoke((System.Windows.Forms.ComboBox)this.CellArgs.Control, SingletonHolder090.Instance04), ValueConverter.Default), JuniperHolder.Secondary);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.EditorComboFilter.Instance == null;
            }

            internal static MainForm.EditorComboFilter GetInstance()
            {
                return MainForm.EditorComboFilter.Instance;
            }
        }

        /// <summary>
        /// Captures a parent menu item and the owning form so that printer names can be added as
        /// child menu entries.
        /// </summary>
        private sealed class PrintMenuState
        {
            /// <summary>
            /// AddPrinterItem reads both ParentItem and Owner, so both must be assigned before it
            /// runs.
            /// </summary>
            public System.Windows.Forms.MenuItem ParentItem;

            public MainForm Owner;

            private static MainForm.PrintMenuState Instance;

            public PrintMenuState()
            {
                MainForm.PrintMenuState.EnsureLoaded();
                MainForm.PrintMenuState.EnsureConfigured();
            }

            /// <summary>
            /// Builds a fresh MenuItem with caption p and Owner.ShowInfoMessage as its click
            /// handler. It then hands that item and the parent's MenuItems collection to
            /// NarrowHolder.Invoke. The string-taking signature lets a caller run it once for each
            /// printer name in a list.
            /// </summary>
            internal void AddPrinterItem(string p)
            {
                NarrowHolder.Invoke(MainForm.PrintMenuState.GetMenuItems(this.ParentItem), new System.Windows.Forms.MenuItem(p, new System.EventHandler(this.Owner.ShowInfoMessage)), NarrowHolder.Instance);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureConfigured()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.PrintMenuState.Instance == null;
            }

            internal static MainForm.PrintMenuState GetInstance()
            {
                return MainForm.PrintMenuState.Instance;
            }

            internal static object GetMenuItems(object a)
            {
                // MenuItem derives from Menu, so this cast succeeds for ParentItem. A null
                // ParentItem casts to null and then throws NullReferenceException when MenuItems
                // is read.
                return ((System.Windows.Forms.Menu)a).MenuItems;
            }
        }

        /// <summary>
        /// Tests printers against the printer name derived from FileEntry, the same way
        /// FileFilterState does.
        /// </summary>
        private sealed class FileNameFilter
        {
            public Entities.FileEn FileEntry;

            internal static MainForm.FileNameFilter Instance;

            public FileNameFilter()
            {
                Localization.StringTable.FIhqKk7tvL();
                // In this class EnsureLoaded calls the Initializer, so the string table still runs
                // first.
                MainForm.FileNameFilter.EnsureLoaded();
            }

            internal bool MatchesFileEntry(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke(this.FileEntry, ValueConverter.PrinterName), JuniperHolder.Secondary);
            }

            internal static void EnsureLoaded()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.FileNameFilter.Instance == null;
            }

            internal static MainForm.FileNameFilter GetInstance()
            {
                return MainForm.FileNameFilter.Instance;
            }
        }

        /// <summary>
        /// Captures TargetFile and tests printers against the printer name derived from it.
        /// </summary>
        private sealed class FileMatchFilter
        {
            public Entities.FileEn TargetFile;

            private static MainForm.FileMatchFilter Instance;

            public FileMatchFilter()
            {
                MainForm.FileMatchFilter.EnsureLoaded();
                MainForm.FileMatchFilter.EnsureConfigured();
            }

            /// <summary>
            /// Derives the name from TargetFile on every call, so TargetFile must be set before
            /// this runs.
            /// </summary>
            internal bool MatchesTargetFile(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke(this.TargetFile, ValueConverter.PrinterName), JuniperHolder.Secondary);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureConfigured()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.FileMatchFilter.Instance == null;
            }

            internal static MainForm.FileMatchFilter GetInstance()
            {
                return MainForm.FileMatchFilter.Instance;
            }
        }

        /// <summary>
        /// Matches on the printer's RealName, whereas every other printer matcher here uses
        /// VisibleName.
        /// </summary>
        private sealed class PrinterMatchContext
        {
            /// <summary>
            /// Compared against Printer.RealName, so it must hold the real name rather than the
            /// display name.
            /// </summary>
            public string RealName;

            internal static MainForm.PrinterMatchContext Instance;

            public PrinterMatchContext()
            {
                MainForm.PrinterMatchContext.EnsureLoaded();
                MainForm.PrinterMatchContext.EnsureConfigured();
            }

            internal bool MatchesRealName(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.RealName, this.RealName, JuniperHolder.Secondary);
            }

            /// <summary>
            /// Has the same body as MatchesRealName and reads only RealName.
            /// </summary>
            internal bool MatchesRealNameOrAlias(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.RealName, this.RealName, JuniperHolder.Secondary);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureConfigured()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.PrinterMatchContext.Instance == null;
            }

            internal static MainForm.PrinterMatchContext GetInstance()
            {
                return MainForm.PrinterMatchContext.Instance;
            }
        }

        /// <summary>
        /// Carries a chosen printer name and a flag, so that printers can be matched and files
        /// updated from one menu choice.
        /// </summary>
        private sealed class MenuPrintContext
        {
            public string PrinterName;

            /// <summary>
            /// ApplyToFile copies this flag onto each file.
            /// </summary>
            public bool IsEnabled;

            internal static MainForm.MenuPrintContext Instance;

            public MenuPrintContext()
            {
                MainForm.MenuPrintContext.EnsureLoaded();
                MainForm.MenuPrintContext.EnsureConfigured();
            }

            internal bool MatchesPrinterName(Entities.Configuration.Printer p)
            {
                return JuniperHolder.Invoke(p.VisibleName, this.PrinterName, JuniperHolder.Secondary);
            }

            internal bool MatchesPrinterNameCopy(Entities.Configuration.Printer p)
            {
                // Has the same body as MatchesPrinterName.
                return JuniperHolder.Invoke(p.VisibleName, this.PrinterName, JuniperHolder.Secondary);
            }

            /// <summary>
            /// Writes both captured values into file f. PrinterName goes through LarchHolder with
            /// Slot8, then IsEnabled goes through ControlPropertyHelper.SetVisible with
            /// ColorSetter. The FileEn signature lets a caller run this once for each file.
            /// </summary>
            internal void ApplyToFile(Entities.FileEn f)
            {
                LarchHolder.Invoke(f, this.PrinterName, LarchHolder.Slot8);
                ControlPropertyHelper.SetVisible(f, this.IsEnabled, ControlPropertyHelper.ColorSetter);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureConfigured()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.MenuPrintContext.Instance == null;
            }

            internal static MainForm.MenuPrintContext GetInstance()
            {
                return MainForm.MenuPrintContext.Instance;
            }
        }

        /// <summary>
        /// Captures a list of names and tests ObjectListView items for membership in it.
        /// </summary>
        private sealed class GroupContext
        {
            /// <summary>
            /// ContainsSelectedFile looks values up here with List.Contains, which uses ordinal,
            /// case-sensitive string equality. A null list throws NullReferenceException.
            /// </summary>
            public System.Collections.Generic.List<string> Names;

            /// <summary>
            /// This delegate type has the same shape as ContainsSelectedFile, so that method can be
            /// stored here.
            /// </summary>
            public System.Func<System.Windows.Forms.ListViewItem, bool> Predicate;

            internal static MainForm.GroupContext Instance;

            public GroupContext()
            {
                MainForm.GroupContext.EnsureLoaded();
                MainForm.GroupContext.EnsureConfigured();
            }

            /// <summary>
            /// Casts the item to OLVListItem, so a plain ListViewItem throws InvalidCastException.
            /// The row object is then cast to FileEn and turned into text with FileToText before
            /// the lookup. For example, if Names holds "a.pdf" and the row's text is "A.pdf", the
            /// result is false.
            /// </summary>
            internal bool ContainsSelectedFile(System.Windows.Forms.ListViewItem i)
            {
                return this.Names.Contains(ValueConverter.Invoke((Entities.FileEn)MainForm.GroupContext.GetRowObject((BrightIdeasSoftware.OLVListItem)i), ValueConverter.FileToText));
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureConfigured()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.GroupContext.Instance == null;
            }

            internal static MainForm.GroupContext GetInstance()
            {
                return MainForm.GroupContext.Instance;
            }

            internal static object GetRowObject(object a)
            {
                return ((BrightIdeasSoftware.OLVListItem)a).RowObject;
            }
        }

        /// <summary>
        /// Captures two values to write into files, the owning form for formatting, and a list of
        /// selected names for item lookup.
        /// </summary>
        private sealed class FileListSyncer
        {
            public string PrimaryValue;

            public string SecondaryValue;

            public MainForm Owner;

            public System.Collections.Generic.List<string> Selected;

            public System.Func<System.Windows.Forms.ListViewItem, bool> Predicate;

            private static MainForm.FileListSyncer Instance;

            public FileListSyncer()
            {
                Localization.StringTable.FIhqKk7tvL();
                MainForm.FileListSyncer.EnsureLoaded();
            }

            /// <summary>
            /// Writes PrimaryValue into Slot12 and then SecondaryValue into Slot13 through
            /// MaplesHolder.SetValue.
            /// </summary>
            internal void SyncFileToList(Entities.FileEn f)
            {
                MaplesHolder.SetValue(f, this.PrimaryValue, MaplesHolder.Slot12);
                MaplesHolder.SetValue(f, this.SecondaryValue, MaplesHolder.Slot13);
            }

            internal string FormatRowValue(object rowObject)
            {
                // Converts the untyped row object with ValueConverter.Default and passes it to
                // Owner.FormatFileSummary, so Owner must be set before this runs.
                return this.Owner.FormatFileSummary(ValueConverter.Invoke(rowObject, ValueConverter.Default));
            }

            /// <summary>
            /// Performs the same lookup as GroupContext.ContainsSelectedFile, but against Selected.
            /// The same casts and case-sensitive comparison apply.
            /// </summary>
            internal bool ContainsListItem(System.Windows.Forms.ListViewItem i)
            {
                return this.Selected.Contains(ValueConverter.Invoke((Entities.FileEn)MainForm.FileListSyncer.GetRowObject((BrightIdeasSoftware.OLVListItem)i), ValueConverter.FileToText));
            }

            internal static void EnsureLoaded()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.FileListSyncer.Instance == null;
            }

            internal static MainForm.FileListSyncer GetInstance()
            {
                return MainForm.FileListSyncer.Instance;
            }

            internal static object GetRowObject(object a)
            {
                return ((BrightIdeasSoftware.OLVListItem)a).RowObject;
            }
        }

        /// <summary>
        /// Tests files, not printers, against TargetName.
        /// </summary>
        private sealed class FileNameMatcher
        {
            public string TargetName;

            internal static MainForm.FileNameMatcher Instance;

            public FileNameMatcher()
            {
                MainForm.FileNameMatcher.EnsureLoaded();
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            /// <summary>
            /// Is stricter than MatchesTargetName. The name read through SingletonHolder116 with
            /// Instance01 must match, and ColumnHelper with PrintState must also be true. Any file
            /// accepted here is therefore also accepted by MatchesTargetName.
            /// </summary>
            internal bool MatchesTargetNameLoop(Entities.FileEn f)
            {
                if (!JuniperHolder.Invoke(SingletonHolder116.Invoke(f, SingletonHolder116.Instance01), this.TargetName, JuniperHolder.Secondary))
                {
                    return false;
                }
                // Runs only after the name matches, because a failed name check returns false
                // first.
                return ColumnHelper.Invoke(f, ColumnHelper.PrintState);
            }

            internal bool MatchesTargetName(Entities.FileEn f)
            {
                // Performs the name check alone and ignores PrintState.
                return JuniperHolder.Invoke(SingletonHolder116.Invoke(f, SingletonHolder116.Instance01), this.TargetName, JuniperHolder.Secondary);
            }

            internal static void EnsureLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static bool IsInstanceNull()
            {
                return MainForm.FileNameMatcher.Instance == null;
            }

            internal static MainForm.FileNameMatcher GetInstance()
            {
                return MainForm.FileNameMatcher.Instance;
            }
        }

        private sealed partial class DropTargetState
        {
            /// <summary>
            /// Together with Predicate, this is the same pair of fields that GroupContext holds: a
            /// name list and a list-item predicate.
            /// </summary>
            public System.Collections.Generic.List<string> AllowedNames;

            public System.Func<System.Windows.Forms.ListViewItem, bool> Predicate;

            /// <summary>
            /// Like the other Instance slots, this is read only through whatever accessors the
            /// class provides.
            /// </summary>
            internal static MainForm.DropTargetState Instance;
        }
    }
}
