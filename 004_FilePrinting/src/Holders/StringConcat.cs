// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class StringConcat
{
    internal const int U6Pfysrbj = 0, Instance = 0, First = 0, Second = 2;

    /// <summary>The text of the builder.</summary>
    internal static string ryXGpoxEI(object builder, int slot) => Invoke(builder, slot);

    /// <summary>The value as text; Second: the text trimmed.</summary>
    internal static string Invoke(object value, int slot) => slot == Second ? ((string)value).Trim() : value.ToString();
}
