// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class TeaHolder
{
    internal const int Instance = 0;

    internal static string ryXGpoxEI(IFormatProvider provider, string format, object[] args, int slot) => string.Format(provider, format, args);
}
