// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class ArrayElementAccess
{
    internal const int Instance = 0;

    /// <summary>The byte in the format.</summary>
    internal static string Invoke(ref byte value, string format, int slot) => value.ToString(format);
}
