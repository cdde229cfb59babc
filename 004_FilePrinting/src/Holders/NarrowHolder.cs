// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class NarrowHolder
{
    internal const int Instance = 0;

    internal static int Invoke(object items, MenuItem item, int slot) => ((Menu.MenuItemCollection)items).Add(item);
}
