// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class HyssopHolder
{
    internal const int Instance = 0;

    internal static string Invoke(object first, object second, int slot) => string.Concat(first, second);

    internal static string ryXGpoxEI(object first, object second, int slot) => Invoke(first, second, slot);
}
