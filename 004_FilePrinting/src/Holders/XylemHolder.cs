// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class XylemHolder
{
    internal const int Instance = 0;

    internal static string Invoke(string first, string second, string third, int slot) => string.Concat(first, second, third);
    internal static string Concat(string first, string second, string third, int slot) => Invoke(first, second, third, slot);
}
