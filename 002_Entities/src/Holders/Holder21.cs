// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder21
{
    internal static readonly int Instance = 0;

    internal static string[] dtwh8Fb7o(string text, char[] separators, int slot) => text.Split(separators);

    internal static string[] Invoke(string text, char[] separators, int slot) => dtwh8Fb7o(text, separators, slot);
}
