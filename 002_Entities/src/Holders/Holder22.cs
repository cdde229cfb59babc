// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder22
{
    internal static readonly int InstanceF = 0;

    internal static bool dtwh8Fb7o(string text, int slot) => Convert.ToBoolean(text);

    internal static bool Invoke(string text, int slot) => dtwh8Fb7o(text, slot);
}
