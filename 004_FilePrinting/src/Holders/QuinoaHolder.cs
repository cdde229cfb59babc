// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class QuinoaHolder
{
    internal const int Instance = 0;

    internal static DialogResult Invoke(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int slot) => MessageBox.Show(text, caption, buttons, icon);
    internal static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int slot) => MessageBox.Show(text, caption, buttons, icon);
}
