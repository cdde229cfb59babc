// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder108
{
    internal static readonly int Instance = 0;

    internal static char dtwh8Fb7o(int value, int slot) => Convert.ToChar(value);
}
