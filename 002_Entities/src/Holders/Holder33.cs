// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder33
{
    internal static readonly int Instance = 0;

    internal static string dtwh8Fb7o(ref byte value, string format, int slot) => value.ToString(format);
}
