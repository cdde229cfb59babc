// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class JuniperHolder
{
    internal const int Primary = 1, Secondary = 2;

    /// <summary>Secondary: the texts are equal; Primary: they differ.</summary>

    internal static bool Invoke(string first, string second, int slot) => string.Equals(first, second) != (slot == Primary);

}
