// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder110
{
    internal static readonly int Instance = 0;

    internal static int dtwh8Fb7o(string text, string value, int slot) => text.IndexOf(value);
}
