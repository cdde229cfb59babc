/*
 * Groups the selected files in the form's file list under one shared value, and builds a summary
 * line for a file name. GroupSelectedFiles hands each selected file to a FileListSyncer carrying
 * the passed value and a value made from the current time. It then rebuilds and sorts the groups,
 * and uses the same syncer to pick out list items. FormatFileSummary matches files by name through
 * a FileNameMatcher.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities;
using static Entities.Configuration.Helper;

namespace FilePrinting
{
	internal partial class MainForm : Form
	{
		private void GroupSelectedFiles(object sender, EventArgs e, string value)
		{
			FileListSyncer syncer = new FileListSyncer();
			syncer.SecondaryValue = value;
			syncer.Owner = this;
			SetShowGroups(fileListView, true);
			((OLVColumn)sortColumn).Sortable = true;
			SingletonHolder001.SetEnabled(upButton, false, SingletonHolder001.Instance18);
			SingletonHolder001.SetEnabled(downButton, false, SingletonHolder001.Instance18);
			// The selection is copied into a list before the view is refreshed and regrouped. The
			// syncer, the refresh and the name list below all use this copy.
			List<FileEn> list = Enumerable.ToList(Enumerable.Cast<FileEn>(((ObjectListView)fileListView).SelectedObjects));
			DateTime now = LedgerHolder.Invoke(LedgerHolder.Instance);
			syncer.PrimaryValue = UrsaHolder.Invoke(ref now, (string)GetResourceByIndex(9850), UrsaHolder.Instance);
			list.ForEach(syncer.SyncFileToList);
			RefreshObjectList(fileListView, list);
			SetGroupKeyGetter(sortColumn, new GroupKeyGetterDelegate(DelegateCache.Instance.GetFileValue));
			SetGroupKeyToTitleConverter(sortColumn, new GroupKeyToTitleConverterDelegate(syncer.FormatRowValue));
			// Groups are built with no sort order, and then the objects are sorted ascending by
			// the same column.
			BuildListGroups(fileListView, sortColumn, SortOrder.None);
			SortListObjects(fileListView, sortColumn, SortOrder.Ascending);
			// The item filter below runs through the syncer, so the selected names are stored on
			// it first.
			syncer.Selected = Enumerable.ToList(Enumerable.Select(list, new Func<FileEn, string>(DelegateCache.Instance.GetFileName)));
			IEnumerable<ListViewItem> items = Enumerable.OfType<ListViewItem>((IEnumerable)GetItems(fileListView));
			foreach (ListViewItem item in Enumerable.Where(items, new Func<ListViewItem, bool>(syncer.ContainsListItem)))
			{
				ControlPropertyHelper.SetVisible(item, true, ControlPropertyHelper.Default);
				SingletonHolder013.Invoke(item, SingletonHolder013.Instance10);
			}
			ComputePriceTotals();
		}

		private string FormatFileSummary(string fileName)
		{
			FileNameMatcher matcher = new FileNameMatcher();
			matcher.TargetName = fileName;
			if (EbonyHolder.Invoke(matcher.TargetName, EbonyHolder.Slot3))
			{
				return string.Empty;
			}
			// Copies are summed over every object with a matching name, so duplicate entries add
			// up; an unmatched name gives 0.
			int copies = Enumerable.Sum(Enumerable.Where(Enumerable.ToList(Enumerable.Cast<FileEn>((IEnumerable)GetObjects(fileListView))), new Func<FileEn, bool>(matcher.MatchesTargetNameLoop)), new Func<FileEn, int>(DelegateCache.Instance.GetFileCopies));
			// Find returns the first match, or null when nothing matches.
			string value = ValueConverter.Invoke(Enumerable.ToList(Enumerable.Cast<FileEn>((IEnumerable)GetObjects(fileListView))).Find(new Predicate<FileEn>(matcher.MatchesTargetName)), ValueConverter.Instance);
			return CairnHolder.Invoke((string)GetResourceByIndex(2540), new object[]
			{
				value,
				copies,
				FinishesHolder.Invoke(FinishesConfiguration, value, copies, FinishesHolder.Instance),
				WillowHolder.Invoke(FinishesConfiguration, value, copies, WillowHolder.Instance)
			}, CairnHolder.Instance);
		}
	}
}
