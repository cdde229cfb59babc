// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class LimeHolder
{
    internal const int Instance = 0;

    internal static bool Invoke(string text, ref int value, int slot) => int.TryParse(text, out value);
}
