// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class DialogResultSetter
{
    internal const int ButtonSlot = 0;

    internal static void Invoke(object button, DialogResult result, int slot) => ((Button)button).DialogResult = result;
}
