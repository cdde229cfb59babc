// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class StoneHolder
{
    internal const int Instance = 0;

    /// <summary>The byte the decimal digits give.</summary>
    internal static byte Invoke(string digits, int slot) => System.Convert.ToByte(digits);
}
