/*
 * Handles the start of an in-cell edit in an ObjectListView of FileEn rows by choosing, per
 * column, to cancel the edit, swap in a custom editor or adjust the default one. The printer,
 * pages-per-sheet, orientation and print type columns get drop-down ComboBox editors filled from
 * Helper data or enum descriptions and preset to the row's current value. The range column keeps
 * its default editor with a key filter, and other editable columns get numeric limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Common;
using Entities;
using Entities.Configuration;
using Entities.Enums;

namespace FilePrinting
{
	internal partial class MainForm : Form
	{
		private void OnCellEditStarting(object sender, CellEditEventArgs e)
		{
			// A true result from ShouldShowColumn cancels the edit before any editor is built.
			bool cancelEdit = ShouldShowColumn((FileEn)e.RowObject, e.Column);
			if (cancelEdit)
			{
				e.Cancel = true;
				return;
			}
			bool printerEnable = e.Column == this.printerColumn;
			if (printerEnable)
			{
				ComboBox combo = new ComboBox();
				combo.Bounds = e.CellBounds;
				combo.Font = ((ObjectListView)sender).Font;
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				// The fixed width overrides the width taken from the cell bounds, so the list can
				// be wider than the cell.
				combo.Width = 250;
				foreach (Printer printer in Helper.Printers.printers)
				{
					combo.Items.Add(printer.VisibleName);
				}
				bool hasPrinter = !string.IsNullOrEmpty(((FileEn)e.RowObject).Printer);
				if (hasPrinter)
				{
					combo.Text = ((FileEn)e.RowObject).Printer;
				}
				else
				{
					// With no printer stored on the row, the first printer is preselected, so the
					// printer list must not be empty here.
					combo.Text = Helper.Printers.printers[0].VisibleName;
				}
				// Assigning e.Control replaces the list view's default editor with this combo.
				e.Control = combo;
				return;
			}
			bool orientationEnable = e.Column == this.pagesPerSheetColumn;
			if (orientationEnable)
			{
				bool noSelection = GetSelectedObject(this.fileListView) == null;
				if (noSelection)
				{
					// Returning here leaves the default editor in place.
					return;
				}
				List<string> printingConfigurations = (from x in Helper.OrientationConfiguration.Orientations
																 select x.Pagesperpage).Distinct().ToList<string>();
				// A cell value not in the configured list is added so it stays selectable. For
				// example, configured values "1", "2", "4" and a cell value "6" give the items 1,
				// 2, 4, 6.
				bool missingValue = !printingConfigurations.Contains<object>(e.Value);
				if (missingValue)
				{
					printingConfigurations.Add(Convert.ToString(e.Value));
				}
				ComboBox combo2 = new ComboBox();
				combo2.Bounds = e.CellBounds;
				combo2.Font = ((ObjectListView)sender).Font;
				combo2.DropDownStyle = ComboBoxStyle.DropDownList;
				object[] args = printingConfigurations.ToArray();
				combo2.Items.AddRange(args);
				combo2.Text = ((FileEn)e.RowObject).PagesPerPage;
				e.Control = combo2;
				return;
			}
			bool statusEnable = e.Column == this.rangeColumn;
			if (statusEnable)
			{
				// The default editor is kept, and OnNumericKeyPress is attached to its keystrokes.
				e.Control.KeyPress += new KeyPressEventHandler(OnNumericKeyPress);
			}
			else
			{
				bool copyEnable = e.Column == this.orientationColumn;
				if (copyEnable)
				{
					ComboBox combo3 = new ComboBox();
					combo3.Bounds = e.CellBounds;
					combo3.Font = ((ObjectListView)sender).Font;
					combo3.DropDownStyle = ComboBoxStyle.DropDownList;
					combo3.Width = 100;
					foreach (OrientationEnum current in Enum.GetValues(typeof(OrientationEnum)))
					{
						combo3.Items.Add(GetEnumDescription(current));
					}
					// The text is set from the same description helper used to fill the items, so
					// it matches one of them.
					combo3.Text = (string)GetEnumDescription(((FileEn)e.RowObject).OrientationPrint);
					e.Control = combo3;
					return;
				}
				bool commentEnable = e.Column == this.printTypeColumn;
				if (commentEnable)
				{
					ComboBox combo4 = new ComboBox();
					combo4.Bounds = e.CellBounds;
					combo4.Font = ((ObjectListView)sender).Font;
					combo4.DropDownStyle = ComboBoxStyle.DropDownList;
					combo4.Width = 100;
					foreach (PrintingTypeEnum current2 in Enum.GetValues(typeof(PrintingTypeEnum)))
					{
						combo4.Items.Add(CommonMethods.GetDescription(current2));
					}
					combo4.Text = (string)GetEnumDescription(((FileEn)e.RowObject).PrintingType);
					e.Control = combo4;
					return;
				}
			}
			// Printer, orientation and print type edits have already returned by this point. This
			// test also leaves out checkbox, delete and range columns, so limits reach only the
			// remaining editable columns.
			bool numericEnable = IsColumnEditable(e.Column)
				&& e.Column != this.printerColumn
				&& !HasCheckBoxes(e.Column)
				&& e.Column != this.deleteColumn
				&& e.Column != this.rangeColumn
				&& e.Column != this.orientationColumn
				&& e.Column != this.printTypeColumn;
			if (numericEnable)
			{
				bool hasAspect = e.Column.AspectName != "";
				if (hasAspect)
				{
					// The default editor for these columns is taken to be a NumericUpDown, and its
					// range is set to 0–1000.
					NumericUpDown numeric = (NumericUpDown)e.Control;
					numeric.Minimum = 0;
					numeric.Maximum = 1000;
				}
			}
		}
	}
}
