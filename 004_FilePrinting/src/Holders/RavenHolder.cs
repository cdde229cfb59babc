// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class RavenHolder
{
    internal const int Source = 1, Tertiary = 3;

    /// <summary>Source: the default cursor; Tertiary: the wait cursor.</summary>
    internal static Cursor GetColumnIndex(int slot) => slot == Tertiary ? Cursors.WaitCursor : Cursors.Default;
}
