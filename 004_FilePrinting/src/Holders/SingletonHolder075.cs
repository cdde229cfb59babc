// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;
using System.Windows.Forms;

internal static class SingletonHolder075
{
    internal const int Instance = 0;

    internal static void Invoke(object form, Icon icon, int slot) => ((Form)form).Icon = icon;
}
