// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class LogHelper
{
    internal const int Instance = 0;

    /// <summary>Tells the user, in a message box.</summary>
    internal static void Invoke(string text, int slot) => MessageBox.Show(text);
    internal static void Log(string text, int slot) => MessageBox.Show(text);
}
