// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class MenuItemsHolder
{
    internal const int Primary = 0;

    internal static ToolStripItemCollection Invoke(ToolStripMenuItem item, int slot) => item.DropDownItems;
}
