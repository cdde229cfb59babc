// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder130
{
    internal static readonly int InstanceA = 0;

    internal static string dtwh8Fb7o(string first, string second, int slot) => string.Concat(first, second);
}
