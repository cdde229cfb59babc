// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class IntComparer
{
    internal const int MetricsService = 0;

    /// <summary>The text's length.</summary>
    internal static int Invoke(string text, int slot) => text.Length;
}
