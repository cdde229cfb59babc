// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class GingerHolder
{
    internal const int Instance = 0;

    internal static void Invoke(object list, int column, ColumnHeaderAutoResizeStyle style, int slot) => ((ListView)list).AutoResizeColumn(column, style);
}
