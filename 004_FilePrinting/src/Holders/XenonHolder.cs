// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Globalization;

internal static class XenonHolder
{
    internal const int Instance = 0, Secondary = 0;

    internal static CultureInfo Invoke(int slot) => CultureInfo.CurrentCulture;
    internal static CultureInfo GetCurrentCulture(int slot) => CultureInfo.CurrentCulture;
    internal static CultureInfo ryXGpoxEI(int slot) => Invoke(slot);
}
