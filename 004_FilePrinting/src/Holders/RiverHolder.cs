// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities.Configuration;

internal static class RiverHolder
{
    internal const int Slot6 = 6;

    internal static void Invoke(object target, double price, int slot) => ((PlainFinishPrices)target).Price = price;
}
