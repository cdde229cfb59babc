// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities;
using Entities.Configuration;

internal static class LichenHolder
{
    internal const int Slot1 = 1, Slot2 = 2, Slot3 = 3, Slot4 = 4, Slot11 = 11;

    /// <summary>The price range's one-sided (Slot1) or two-sided (Slot2) price per page.</summary>
    internal static double GetRangePrice(PrintingPricesRange range, int slot) => slot == Slot1 ? range.PriceOneFace : range.PriceTwoFaces;

    /// <summary>The summary row's one-sided (Slot3) or two-sided (Slot4) price per page, or its total (Slot11).</summary>
    internal static double Invoke(PrintingSummaryEn summary, int slot) => slot == Slot3 ? summary.OneFacePrice : slot == Slot4 ? summary.TwoFacesPrice : summary.TotalPrice;
}
