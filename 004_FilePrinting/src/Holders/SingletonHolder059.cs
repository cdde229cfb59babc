// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder059
{
    internal const int Instance = 0;

    internal static string Invoke(object text, int start, int length, int slot) => ((string)text).Substring(start, length);
}
