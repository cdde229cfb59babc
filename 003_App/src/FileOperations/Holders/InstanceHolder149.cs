// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class InstanceHolder149
{
    internal const int Instance = 0;

    internal static TimeSpan Invoke(ref DateTime time, DateTime other, int slot) => time.Subtract(other);
}
