// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;
using Entities.Configuration;

internal static class TextHelper
{
    internal const int BorderColor = 1, PrintingColor = 2, PrintedColor = 3, Default = 4, ItemSetter = 5, SubItemSetter = 6;

    /// <summary>Sets the GeneralConfig colour of the slot: border, printing, printed.</summary>
    internal static void SetConfigColor(object target, Color color, int slot)
    {
        GeneralConfig config = (GeneralConfig)target;
        if (slot == BorderColor)
            config.BorderColor = color;
        else if (slot == PrintingColor)
            config.PrintingColor = color;
        else
            config.PrintedColor = color;
    }

    /// <summary>Default: the image list's colour depth; ItemSetter and SubItemSetter: the row's or cell's background.</summary>
    internal static void Invoke(object target, object value, int slot)
    {
        if (slot == Default)
            ((System.Windows.Forms.ImageList)target).ColorDepth = (System.Windows.Forms.ColorDepth)value;
        else if (slot == ItemSetter)
            ((System.Windows.Forms.ListViewItem)target).BackColor = (Color)value;
        else
            ((System.Windows.Forms.ListViewItem.ListViewSubItem)target).BackColor = (Color)value;
    }
}
