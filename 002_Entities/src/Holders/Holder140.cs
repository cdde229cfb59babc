// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder140
{
    internal static readonly int InstanceB = 0;

    internal static int dtwh8Fb7o(string text, int slot) => Convert.ToInt32(text);

    internal static int Invoke(string text, int slot) => dtwh8Fb7o(text, slot);
}
