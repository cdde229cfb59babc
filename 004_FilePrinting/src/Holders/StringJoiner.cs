// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class StringJoiner
{
    internal const int SXOdwOOXkN = 0, Default = 0, Instance = 0;

    internal static string ryXGpoxEI(object first, object second, int slot) => string.Concat(first, second);
    internal static string Invoke(object first, object second, int slot) => string.Concat(first, second);
    internal static string Invoke(string[] parts, int slot) => string.Concat(parts);
}
