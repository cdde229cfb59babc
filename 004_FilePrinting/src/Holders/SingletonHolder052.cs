// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class SingletonHolder052
{
    internal const int Instance = 0;

    /// <summary>True when the handles differ.</summary>
    internal static bool Invoke(IntPtr first, IntPtr second, int slot) => first != second;
}
