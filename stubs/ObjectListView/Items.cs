// Stand-in for the ObjectListView library: the rows, cells and groups of the list.
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject, OLVListSubItem[] cells) : base(cells, -1)
        {
            RowObject = rowObject;
            UseItemStyleForSubItems = false;
        }

        public object RowObject { get; set; }

        public OLVListSubItem GetSubItem(int index)
        {
            return index >= 0 && index < SubItems.Count ? (OLVListSubItem)SubItems[index] : null;
        }
    }

    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
        public OLVListSubItem(object modelValue, string text)
        {
            ModelValue = modelValue;
            Text = text;
        }

        public object ModelValue { get; }

        /// <summary>Kept for the cell; this stand-in draws no decorations.</summary>
        public IDecoration Decoration { get; set; }

        public int ImageSelector { get; set; } = -1;
    }

    public class OLVGroup
    {
        public OLVGroup(object key, string header)
        {
            Key = key;
            Header = header;
        }

        public object Key { get; }

        public string Header { get; }
    }

    public interface IDecoration
    {
    }

    public class BorderDecoration : IDecoration
    {
        public Pen BorderPen { get; set; }
        public Brush FillBrush { get; set; }
        public Size BoundsPadding { get; set; }
        public float CornerRounding { get; set; }
    }

    public class CellBorderDecoration : BorderDecoration
    {
    }

    public interface IOverlay
    {
    }

    public class GraphicAdornment
    {
        public ContentAlignment Alignment { get; set; } = ContentAlignment.BottomRight;
    }

    public class TextAdornment : GraphicAdornment
    {
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>Kept by the list; this stand-in does not draw it.</summary>
    public class TextOverlay : TextAdornment, IOverlay
    {
    }
}
