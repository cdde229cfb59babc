// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class SingletonHolder064
{
    internal const int Instance = 0;

    /// <summary>The program's folder, where the setup dialogs write their files.</summary>
    internal static object Invoke(int slot) => Application.StartupPath;
}
