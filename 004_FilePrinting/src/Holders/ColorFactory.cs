// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;

internal static class ColorFactory
{
    internal const int Instance = 0;

    internal static Color Invoke(int red, int green, int blue, int slot) => Color.FromArgb(red, green, blue);
}
