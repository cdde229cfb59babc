// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder15
{
    internal static readonly int Instance = 0;

    internal static char dtwh8Fb7o(string text, int index, int slot) => text[index];
}
