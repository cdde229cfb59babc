// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder161
{
    internal static readonly int Instance = 0;

    internal static string dtwh8Fb7o(object text, int start, int length, int slot) => ((string)text).Substring(start, length);

    internal static string Invoke(object text, int start, int length, int slot) => dtwh8Fb7o(text, start, length, slot);
}
