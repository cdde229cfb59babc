// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class SingletonHolder109
{
    internal const int ColumnKey = 0;

    internal static void SetColumnValue(object control, Cursor cursor, int slot) => ((Control)control).Cursor = cursor;
}
