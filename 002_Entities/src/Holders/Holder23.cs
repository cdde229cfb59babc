// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder23
{
    internal static readonly int Instance = 0;

    internal static string[] Invoke(string text, char[] separators, StringSplitOptions options, int slot) => text.Split(separators, options);
}
