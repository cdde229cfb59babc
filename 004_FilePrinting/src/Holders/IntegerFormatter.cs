// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class IntegerFormatter
{
    internal const int Default = 0, Text = 1, Total = 2;

    internal static string Invoke(ref int value, int slot) => value.ToString();
}
