// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class SingletonHolder038
{
    internal const int Instance = 0, RowIndex = 1;

    internal static ListViewItem GetRowItem(object items, int index, int slot) => ((ListView.ListViewItemCollection)items)[index];
}
