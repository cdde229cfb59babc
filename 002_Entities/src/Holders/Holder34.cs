// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder34
{
    internal static readonly int Instance = 0;

    internal static byte dtwh8Fb7o(string text, int slot) => Convert.ToByte(text);
}
