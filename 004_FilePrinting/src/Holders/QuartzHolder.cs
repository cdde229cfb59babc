// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class QuartzHolder
{
    internal const int Instance = 0;

    internal static string Concat(object first, object second, object third, int slot) => string.Concat(first, second, third);
}
