// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder64
{
    internal static readonly int Instance = 0;

    internal static string dtwh8Fb7o(byte[] bytes, int slot) => Convert.ToBase64String(bytes);
}
