// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).

internal static class StateHolder85
{
    internal const int Current = 0;

    internal static int rcjsHlZec(string first, string second, bool ignoreCase, int slot) => string.Compare(first, second, ignoreCase);
}
