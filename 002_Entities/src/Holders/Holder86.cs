// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder86
{
    internal static readonly int InstanceB = 0;

    internal static string Invoke(int slot) => Environment.NewLine;
}
