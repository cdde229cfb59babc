// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).

internal static class InstanceHolder073
{
    internal const int Instance1 = 1;

    internal static object Invoke(object text, char[] trimChars, int slot) => ((string)text).TrimEnd(trimChars);
}
