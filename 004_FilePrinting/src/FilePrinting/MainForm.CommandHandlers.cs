/*
 * Adds nested helper types to MainForm: a cache of small methods that read values from file and
 * printing-summary rows, builder/handler pairs that attach plugin commands to menus, and predicate
 * holders for filtering files, list items and printers. Each menu builder holds the owning
 * MainForm and a parent ToolStripMenuItem. For every command it creates a handler that keeps a
 * back-reference to the builder, so a click reaches MainForm through owner.owner. Both owner and
 * menuItem must be assigned before a builder is used. InstanceHolder gathers files and passes them
 * to MainForm.StartPrintJobs through its PrintJobContext.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Linq;
using System.Collections.Generic;
using PluginBase;

namespace FilePrinting
{
	internal partial class MainForm : Form
	{
		private sealed partial class DelegateCache
		{
			/// <summary>
			/// Makes two MaplesHolder calls on the same file with an empty string, first with
			/// Slot12 and then with Slot13, in that order.
			/// </summary>
			internal void PrintWithDefaults(Entities.FileEn f)
			{
				MaplesHolder.Invoke(f, string.Empty, MaplesHolder.Slot12);
				MaplesHolder.Invoke(f, string.Empty, MaplesHolder.Slot13);
			}

			/// <summary>
			/// True while the static instance that GetInstance returns is still unassigned.
			/// </summary>
			internal static bool IsInstanceNull()
			{
				return MainForm.DelegateCache.instance == null;
			}
			internal string GetFileName(Entities.FileEn f)
			{
				return ValueConverter.Invoke(f, ValueConverter.Slot1);
			}

			internal static MainForm.DelegateCache GetInstance()
			{
				return MainForm.DelegateCache.instance;
			}

			internal static bool ImplementsInterfaceCheck(Type a, Type c)
			{
				return PluginBase.TypeExtensions.ImplementsInterface(a, c);
			}
			/// <summary>
			/// Casts the row object to FileEn, so any other row type throws InvalidCastException.
			/// </summary>
			internal object GetFileValue(object rowObject)
			{
				return SingletonHolder116.Invoke((Entities.FileEn)rowObject, SingletonHolder116.Instance01);
			}
			internal string GetFileLabel(Entities.FileEn f)
			{
				return ValueConverter.Invoke(f, ValueConverter.Slot1);
			}
			internal int GetFileCopies(Entities.FileEn f)
			{
				return MemberTokens.Invoke(f, MemberTokens.Slot1);
			}
			/// <summary>
			/// Checks whether the collection read from FilesConfiguration through DuskHolder Slot7
			/// contains the value derived from the name via SingletonHolder115 and then
			/// ValueConverter Slot2.
			/// </summary>
			internal bool IsFileConfigured(string f)
			{
				return DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot7).Contains(ValueConverter.Invoke(SingletonHolder115.Invoke(f, SingletonHolder115.Instance01), ValueConverter.Slot2));
			}
			/// <summary>
			/// Same test as IsFileConfigured, as are IsFileEnabled, IsFileSelected and
			/// IsFileAllowed.
			/// </summary>
			internal bool IsFileListed(string f)
			{
				return DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot7).Contains(ValueConverter.Invoke(SingletonHolder115.Invoke(f, SingletonHolder115.Instance01), ValueConverter.Slot2));
			}
			internal bool IsFileEnabled(string f)
			{
				return DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot7).Contains(ValueConverter.Invoke(SingletonHolder115.Invoke(f, SingletonHolder115.Instance01), ValueConverter.Slot2));
			}
			internal bool IsFileSelected(string f)
			{
				return DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot7).Contains(ValueConverter.Invoke(SingletonHolder115.Invoke(f, SingletonHolder115.Instance01), ValueConverter.Slot2));
			}
			internal static void InitializeLibraries()
			{
				Localization.StringTable.Initialize();
			}
			/// <summary>
			/// Returns its argument unchanged, so it can be used wherever a string-to-string
			/// selector is needed; IdentityName below is the same.
			/// </summary>
			internal string IdentityKey(string x)
			{
				return x;
			}
			internal bool IsFileAllowed(string f)
			{
				return DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot7).Contains(ValueConverter.Invoke(SingletonHolder115.Invoke(f, SingletonHolder115.Instance01), ValueConverter.Slot2));
			}
			internal string GetFileTitle(Entities.FileEn f)
			{
				return ValueConverter.Invoke(f, ValueConverter.Slot1);
			}
			internal string GetFileCaption(Entities.FileEn f)
			{
				return ValueConverter.Invoke(f, ValueConverter.Slot1);
			}
			internal string IdentityName(string x)
			{
				return x;
			}
			/// <summary>
			/// Enumerates the group and counts its members. A group holding "a" twice gives true,
			/// and a group with a single member gives false.
			/// </summary>
			internal bool HasDuplicates(IGrouping<string, string> x)
			{
				return Enumerable.Count(x) > 1;
			}
			/// <summary>
			/// Returns the shared key of a grouping, which pairs with HasDuplicates to report
			/// repeated values.
			/// </summary>
			internal string GetGroupKey(IGrouping<string, string> x)
			{
				return x.Key;
			}
			/// <summary>
			/// These four predicates compare only the summary's Primary value. Both one-sided and
			/// two-sided variants match BN, or both match Color, so each pair returns the same
			/// answer for a given row.
			/// </summary>
			internal bool IsBlackAndWhiteRowForOneSidedPrice(Entities.PrintingSummaryEn p)
			{
				return PrintSummaryReader.Invoke(p, PrintSummaryReader.Primary) == Entities.Enums.PrinterTypeEnum.BN;
			}
			internal bool IsBlackAndWhiteRowForTwoSidedPrice(Entities.PrintingSummaryEn p)
			{
				return PrintSummaryReader.Invoke(p, PrintSummaryReader.Primary) == Entities.Enums.PrinterTypeEnum.BN;
			}
			internal bool IsColorRowForOneSidedPrice(Entities.PrintingSummaryEn p)
			{
				return PrintSummaryReader.Invoke(p, PrintSummaryReader.Primary) == Entities.Enums.PrinterTypeEnum.Color;
			}
			internal bool IsColorRowForTwoSidedPrice(Entities.PrintingSummaryEn p)
			{
				return PrintSummaryReader.Invoke(p, PrintSummaryReader.Primary) == Entities.Enums.PrinterTypeEnum.Color;
			}
			/// <summary>
			/// These static accessors take object and cast it. Passing the wrong type throws
			/// InvalidCastException.
			/// </summary>
			internal static object GetCommandMenuName(object a)
			{
				return ((PluginBase.ICommand)a).MenuName;
			}
			internal static object GetGroupKeyObject(object a)
			{
				return ((BrightIdeasSoftware.OLVGroup)a).Key;
			}
			internal static object GetRowObject(object a)
			{
				return ((BrightIdeasSoftware.OLVListItem)a).RowObject;
			}
			internal static bool IsColumnEditable(object a)
			{
				return ((BrightIdeasSoftware.OLVColumn)a).IsEditable;
			}
			/// <summary>
			/// Returns the Localization.StringTable string stored under the integer key.
			/// </summary>
			internal static object GetCachedIndex(int a)
			{
				return Localization.StringTable.GetString(a);
			}
		}

		/// <summary>
		/// Builds update-command menu entries under menuItem. MainForm reaches them through owner.
		/// </summary>
		private sealed class CommandMenuBuilder
		{
			internal void AddUpdateMenuItem(PluginBase.ICommand i)
			{
				// A fresh handler is created for each command, so every menu item keeps its own
				// command instead of sharing the last one added.
				MainForm.UpdateCommandHandler handler = new MainForm.UpdateCommandHandler();
				handler.owner = this;
				handler.command = i;
				// The new item's text is the command's MenuName, it has no image, and its Click
				// event goes to the handler.
				SingletonHolder033.Invoke(MenuItemsHolder.Invoke(this.menuItem, MenuItemsHolder.Primary), new ToolStripMenuItem((string)MainForm.CommandMenuBuilder.GetMenuName(handler.command), null, new EventHandler(handler.OnClick)), SingletonHolder033.Instance);
			}

			internal static object GetMenuName(object a)
			{
				return ((PluginBase.ICommand)a).MenuName;
			}

			public MainForm owner;

			public ToolStripMenuItem menuItem;
		}

		private sealed class UpdateCommandHandler
		{
			internal void OnClick(object sender, EventArgs e)
			{
				// Casts the stored command to ICommandUpdate, which throws InvalidCastException if
				// the command does not implement it. The clicked item is passed on as sender.
				this.owner.owner.OnCommandUpdated(sender, e, (PluginBase.ICommandUpdate)this.command);
			}

			public MainForm.CommandMenuBuilder owner;

			public ICommand command;
		}

		/// <summary>
		/// Same pattern as CommandMenuBuilder, but it wires add-command items.
		/// </summary>
		private sealed class AddMenuBuilder
		{
			internal void AddMenuItem(PluginBase.ICommand i)
			{
				MainForm.AddCommandHandler handler = new MainForm.AddCommandHandler();
				handler.owner = this;
				handler.command = i;
				SingletonHolder033.Invoke(MenuItemsHolder.Invoke(this.menuItem, MenuItemsHolder.Primary), new ToolStripMenuItem((string)MainForm.AddMenuBuilder.GetMenuName(handler.command), null, new EventHandler(handler.OnClick)), SingletonHolder033.Instance);
			}

			internal static object GetMenuName(object a)
			{
				return ((PluginBase.ICommand)a).MenuName;
			}

			public MainForm owner;

			public ToolStripMenuItem menuItem;
		}

		private sealed class AddCommandHandler
		{
			internal void OnClick(object sender, EventArgs e)
			{
				// Forwards the click to MainForm.OnCommandAdded, which requires the command to
				// implement ICommandAdd.
				this.owner.owner.OnCommandAdded(sender, e, (PluginBase.ICommandAdd)this.command);
			}

			public MainForm.AddMenuBuilder owner;

			public PluginBase.ICommand command;
		}

		/// <summary>
		/// Same pattern as CommandMenuBuilder, but it wires replace-command items.
		/// </summary>
		private sealed class DisabledMenuContext
		{
			internal void BuildReplaceMenu(PluginBase.ICommand i)
			{
				MainForm.ReplaceCommandHandler handler = new MainForm.ReplaceCommandHandler();
				handler.owner = this;
				handler.command = i;
				SingletonHolder033.Invoke(MenuItemsHolder.Invoke(this.menuItem, MenuItemsHolder.Primary), new ToolStripMenuItem((string)MainForm.DisabledMenuContext.GetMenuName(handler.command), null, new EventHandler(handler.OnClick)), SingletonHolder033.Instance);
			}

			internal static object GetMenuName(object a)
			{
				return ((PluginBase.ICommand)a).MenuName;
			}

			public MainForm owner;

			public ToolStripMenuItem menuItem;
		}

		private sealed class ReplaceCommandHandler
		{
			internal void OnClick(object sender, EventArgs e)
			{
				// Forwards the click to MainForm.OnCommandReplaced, which requires the command to
				// implement ICommandReplace.
				this.owner.owner.OnCommandReplaced(sender, e, (PluginBase.ICommandReplace)this.command);
			}

			public MainForm.DisabledMenuContext owner;

			public PluginBase.ICommand command;
		}

		private sealed class NameSelectionFilter
		{
			/// <summary>
			/// Casts the item to OLVListItem and its row to FileEn, then tests whether that file's
			/// Slot1 value appears in names. If names is unassigned, the call throws
			/// NullReferenceException.
			/// </summary>
			internal bool Matches(ListViewItem i)
			{
				return this.names.Contains(ValueConverter.Invoke((Entities.FileEn)MainForm.NameSelectionFilter.GetRowObject((OLVListItem)i), ValueConverter.Slot1));
			}

			internal static object GetRowObject(object a)
			{
				return ((OLVListItem)a).RowObject;
			}

			public List<string> names;

			public Func<ListViewItem, bool> filter;
		}

		private sealed class ItemSelection
		{
			/// <summary>
			/// Returns true when the row's Slot1 value is in excludedNames, using the same
			/// extraction as NameSelectionFilter.
			/// </summary>
			internal bool Matches(ListViewItem i)
			{
				return this.excludedNames.Contains(ValueConverter.Invoke((Entities.FileEn)MainForm.ItemSelection.GetRowObject((OLVListItem)i), ValueConverter.Slot1));
			}

			internal static object GetRowObject(object a)
			{
				return ((OLVListItem)a).RowObject;
			}

			public List<string> excludedNames;

			public Func<ListViewItem, bool> filter;
		}

		private sealed class FileMatcher
		{
			/// <summary>
			/// Compares the file's Slot1 value with expectedName through JuniperHolder Secondary.
			/// MatchesExtension uses the same Slot1 value but checks it against expectedExtension.
			/// </summary>
			internal bool MatchesName(Entities.FileEn f)
			{
				return JuniperHolder.Invoke(ValueConverter.Invoke(f, ValueConverter.Slot1), this.expectedName, JuniperHolder.Secondary);
			}

			internal bool MatchesExtension(Entities.FileEn f)
			{
				return JuniperHolder.Invoke(ValueConverter.Invoke(f, ValueConverter.Slot1), this.expectedExtension, JuniperHolder.Secondary);
			}

			public string expectedName;

			public string expectedExtension;
		}

		private sealed class PrinterFilter
		{
			/// <summary>
			/// Compares the printer's VisibleName with the captured file's Slot3 value, so File
			/// must be set first.
			/// </summary>
			internal bool MatchesPrinter(Entities.Configuration.Printer p)
			{
				return JuniperHolder.Invoke(p.VisibleName, ValueConverter.Invoke(this.File, ValueConverter.Slot3), JuniperHolder.Secondary);
			}

			public Entities.FileEn File;
		}

		private sealed class PrintJobContext
		{
			/// <summary>
			/// Uses the same comparison as PrinterFilter with the arguments reversed: the file's
			/// Slot3 value comes first and the captured printer's VisibleName second.
			/// </summary>
			internal bool MatchesFile(Entities.FileEn f)
			{
				return JuniperHolder.Invoke(ValueConverter.Invoke(f, ValueConverter.Slot3), this.printer.VisibleName, JuniperHolder.Secondary);
			}

			public Entities.Configuration.Printer printer;

			public MainForm owner;
		}

		private sealed partial class InstanceHolder
		{
			/// <summary>
			/// Appends to files, which must already be assigned; duplicates are kept.
			/// </summary>
			internal void AddFile(Entities.FileEn a)
			{
				this.files.Add(a);
			}

			/// <summary>
			/// Passes the whole collected list to the MainForm reached through matcher.owner. Both
			/// matcher and its owner must be set before this is called.
			/// </summary>
			internal void PrintFiles()
			{
				this.matcher.owner.StartPrintJobs(this.files);
			}

			internal static void InitializeLibrary()
			{
				Localization.StringTable.Initialize();
			}

			public List<Entities.FileEn> files;

			public MainForm.PrintJobContext matcher;

			private static MainForm.InstanceHolder instance;
		}
	}
}
