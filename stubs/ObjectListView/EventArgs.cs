// Stand-in for the ObjectListView library: the arguments of the list's events.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class CancellableEventArgs : EventArgs
    {
        public bool Canceled { get; set; }
    }

    public class OlvListViewHitTestInfo
    {
        public OLVListItem Item { get; internal set; }
        public OLVListSubItem SubItem { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public int ColumnIndex { get; internal set; } = -1;
        public ListViewHitTestLocations Location { get; internal set; }
        public object RowObject => Item?.RowObject;
    }

    public class CellEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }
        public object Model { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public int ColumnIndex { get; internal set; } = -1;
        public OLVListItem Item { get; internal set; }
        public OLVListSubItem SubItem { get; internal set; }
        public int RowIndex { get; internal set; } = -1;
        public OlvListViewHitTestInfo HitTest { get; internal set; }
        public Point Location { get; internal set; }
        public Keys ModifierKeys { get; internal set; }
        public bool Handled { get; set; }
    }

    public class CellClickEventArgs : CellEventArgs
    {
        public int ClickCount { get; internal set; }
    }

    public class CellRightClickEventArgs : CellEventArgs
    {
        public ContextMenuStrip MenuStrip { get; set; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(OLVColumn column, Control control, Rectangle cellBounds, OLVListItem item, int subItemIndex)
        {
            Column = column;
            Control = control;
            CellBounds = cellBounds;
            ListViewItem = item;
            SubItemIndex = subItemIndex;
            RowObject = item.RowObject;
            Value = column.GetValue(item.RowObject);
        }

        public bool Cancel { get; set; }
        public Control Control { get; set; }
        public OLVColumn Column { get; }
        public object RowObject { get; }
        public OLVListItem ListViewItem { get; }
        public int SubItemIndex { get; }
        public object Value { get; }
        public object NewValue { get; set; }
        public Rectangle CellBounds { get; }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public object Model => Item.RowObject;
        public int RowIndex { get; internal set; }
        public int DisplayIndex => RowIndex;
        public bool UseCellFormatEvents { get; set; }
    }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public int ColumnIndex { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public OLVListSubItem SubItem { get; internal set; }
        public object CellValue => SubItem?.ModelValue;
    }

    public class SubItemCheckingEventArgs : CancellableEventArgs
    {
        public SubItemCheckingEventArgs(OLVColumn column, OLVListItem item, int subItemIndex, CheckState currentValue, CheckState newValue)
        {
            Column = column;
            ListViewItem = item;
            SubItemIndex = subItemIndex;
            CurrentValue = currentValue;
            NewValue = newValue;
        }

        public OLVColumn Column { get; }
        public OLVListItem ListViewItem { get; }
        public object RowObject => ListViewItem.RowObject;
        public int SubItemIndex { get; }
        public CheckState CurrentValue { get; }
        public CheckState NewValue { get; set; }
    }

    public class BeforeSortingEventArgs : CancellableEventArgs
    {
        public BeforeSortingEventArgs(OLVColumn column, SortOrder order)
        {
            ColumnToSort = column;
            SortOrder = order;
        }

        public OLVColumn ColumnToSort { get; set; }
        public SortOrder SortOrder { get; set; }
        public bool Handled { get; set; }
    }

    public enum DropTargetLocation
    {
        None,
        Background,
        Item,
        AboveItem,
        BelowItem,
    }

    public class OlvDropEventArgs : EventArgs
    {
        public DragEventArgs DragEventArgs { get; internal set; }
        public ObjectListView ListView { get; internal set; }
        public DragDropEffects Effect { get; set; }
        public string InfoMessage { get; set; }
        public int DropTargetIndex { get; internal set; } = -1;
        public OLVListItem DropTargetItem { get; internal set; }
        public DropTargetLocation DropTargetLocation { get; internal set; }
        public Point MouseLocation { get; internal set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Where a drag over the list would drop: the row under the mouse, and above or below it.
    /// </summary>
    public class SimpleDropSink
    {
        public bool CanDropBetween { get; set; }
        public bool CanDropOnItem { get; set; } = true;
        public bool CanDropOnBackground { get; set; }
        public int DropTargetIndex { get; internal set; } = -1;
        public OLVListItem DropTargetItem { get; internal set; }
        public DropTargetLocation DropTargetLocation { get; internal set; }
    }
}
