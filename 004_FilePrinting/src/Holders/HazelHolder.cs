// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class HazelHolder
{
    internal const int Instance = 0;

    /// <summary>The character at the index.</summary>
    internal static char Invoke(string text, int index, int slot) => text[index];
}
