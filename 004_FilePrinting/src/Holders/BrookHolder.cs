// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class BrookHolder
{
    internal const int Instance = 0;

    internal static char Invoke(KeyPressEventArgs e, int slot) => e.KeyChar;
    internal static char GetKeyChar(KeyPressEventArgs e, int slot) => e.KeyChar;
}
