// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class ValeHolder
{
    internal const int Primary = 1, Secondary = 2;

    /// <summary>Primary: the first is at most the second; Secondary: the first is greater.</summary>
    internal static bool Compare(decimal first, decimal second, int slot) => slot == Primary ? first <= second : first > second;
}
