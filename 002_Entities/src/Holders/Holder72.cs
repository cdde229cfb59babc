// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder72
{
    internal static readonly int Instance = 0;

    internal static void dtwh8Fb7o(byte[] data, int slot) => Array.Reverse(data);
}
