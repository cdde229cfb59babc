// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder97
{
    internal static readonly int Instance = 0;

    internal static double Round(double value, int digits, int slot) => Math.Round(value, digits);
}
