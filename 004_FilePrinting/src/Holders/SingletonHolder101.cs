// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder101
{
    internal const int Instance = 0;

    internal static System.DateTime Invoke(ref System.DateTime date, double days, int slot) => date.AddDays(days);
}
