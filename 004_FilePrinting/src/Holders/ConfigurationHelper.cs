// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;
using System.Windows.Forms;

internal static class ConfigurationHelper
{
    internal const int Default = 0, TextColor = 1, BackColor = 2;

    /// <summary>The colour depth of the list's images.</summary>
    internal static ColorDepth Invoke(int slot) => ColorDepth.Depth32Bit;

    /// <summary>The empty-list message's text (TextColor) and background (BackColor).</summary>
    internal static Color GetColor(int slot) => slot == TextColor ? SystemColors.GrayText : Color.Transparent;
}
