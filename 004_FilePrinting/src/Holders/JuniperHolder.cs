// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class JuniperHolder
{
    internal const int Secondary = 2;

    internal static bool Invoke(string first, string second, int slot) => string.Equals(first, second);

    internal static bool ryXGpoxEI(string first, string second, int slot) => Invoke(first, second, slot);
}
