// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class StringEncoder
{
    internal const int Instance = 0;

    internal static char[] Invoke(string text, int slot) => text.ToCharArray();
    internal static char[] ToCharArray(string text, int slot) => text.ToCharArray();
}
