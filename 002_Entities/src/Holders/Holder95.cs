// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder95
{
    internal static readonly int Instance = 0;

    internal static byte dtwh8Fb7o(char value, int slot) => Convert.ToByte(value);
}
