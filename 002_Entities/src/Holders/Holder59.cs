// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder59
{
    internal static readonly int Instance = 0;

    internal static object dtwh8Fb7o(Type enumType, string text, int slot) => Enum.Parse(enumType, text);

    internal static object Invoke(Type enumType, string text, int slot) => dtwh8Fb7o(enumType, text, slot);
}
