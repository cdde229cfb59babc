// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder036
{
    internal const int Instance = 0;

    internal static bool Invoke(ref char value, char other, int slot) => value.Equals(other);
    internal static bool CharEquals(ref char value, char other, int slot) => value.Equals(other);
}
