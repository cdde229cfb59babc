// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class BitMaskValues
{
    internal const int Instance = 0;

    /// <summary>The character of that code.</summary>
    internal static char Invoke(int code, int slot) => System.Convert.ToChar(code);
}
