// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder072
{
    internal const int Instance = 0;

    internal static bool Invoke(System.DateTime first, System.DateTime second, int slot) => first >= second;
}
