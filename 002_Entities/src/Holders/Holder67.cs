// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder67
{
    internal static readonly int Instance = 0;

    internal static bool dtwh8Fb7o(object first, object second, int slot) => Equals(first, second);
}
