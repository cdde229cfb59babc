// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).

internal static class ValueHolder
{
    internal const int Value = 0;

    internal static string Invoke(ref byte value, string format, int slot) => value.ToString(format);
}
