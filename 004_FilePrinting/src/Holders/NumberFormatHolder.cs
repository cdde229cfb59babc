// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Globalization;

internal static class NumberFormatHolder
{
    internal const int Instance = 0;

    internal static NumberFormatInfo GetNumberFormat(CultureInfo culture, int slot) => culture.NumberFormat;
}
