// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder122
{
    internal static readonly int Instance = 0;

    internal static bool Invoke(string text, string value, int slot) => string.Equals(text, value);
}
