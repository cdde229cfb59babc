// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class StringTrimmer
{
    internal const int Slot16 = 16;

    internal static string Invoke(string text, int slot) => text.Trim();
}
