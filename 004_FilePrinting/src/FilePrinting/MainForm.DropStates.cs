/*
 * Nested state classes test whether a list row's file, converted to text, appears in a name list,
 * and copy two values from a stored file onto another file.
 */
using BrightIdeasSoftware;
using Entities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FilePrinting
{
	internal partial class MainForm : Form
	{
		private sealed partial class DropTargetState
		{
			/// <summary>
			/// Casts the item to OLVListItem and its RowObject to FileEn, so any other item or row
			/// type throws InvalidCastException; the converted text must match an entry in
			/// AllowedNames.
			/// </summary>
			internal bool Matches(ListViewItem i) => AllowedNames.Contains(ValueConverter.Invoke((FileEn)((OLVListItem)i).RowObject, ValueConverter.FileToText));
		}

		private sealed class DragDropState
		{
			public List<string> Names;
			public Func<ListViewItem, bool> Predicate;

			/// <summary>
			/// Same test as DropTargetState.Matches but against Names, which must be assigned first
			/// or Contains throws NullReferenceException.
			/// </summary>
			internal bool Matches(ListViewItem i) => Names.Contains(ValueConverter.Invoke((FileEn)GetRowObject((OLVListItem)i), ValueConverter.FileToText));

			internal static object GetRowObject(object a) => ((OLVListItem)a).RowObject;
		}

		private sealed class DropItemState
		{
			public FileEn CurrentFile;

			internal void WriteEntry(FileEn f)
			{
				// Both values are read from CurrentFile, so it must be set before calling; each is
				// written to its own slot on f.
				MaplesHolder.SetValue(f, SingletonHolder116.Invoke(CurrentFile, SingletonHolder116.Instance01), MaplesHolder.Slot12);
				MaplesHolder.SetValue(f, ValueConverter.Invoke(CurrentFile, ValueConverter.BindingType), MaplesHolder.Slot13);
			}
		}
	}
}
