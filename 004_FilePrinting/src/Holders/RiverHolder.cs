// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities;
using Entities.Configuration;

internal static class RiverHolder
{
    internal const int Slot1 = 1, Slot2 = 2, Slot6 = 6;

    /// <summary>Slot1/Slot2: the summary row's one- and two-sided price per page; Slot6: the finish price.</summary>

    internal static void Invoke(object target, double price, int slot)
    {
        if (slot == Slot1)
            ((PrintingSummaryEn)target).OneFacePrice = price;
        else if (slot == Slot2)
            ((PrintingSummaryEn)target).TwoFacesPrice = price;
        else
            ((PlainFinishPrices)target).Price = price;
    }
}
