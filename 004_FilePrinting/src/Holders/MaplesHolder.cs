// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities;
using Entities.Configuration;

internal static class MaplesHolder
{
    internal const int Slot2 = 2, Slot3 = 3, Slot4 = 4, Slot5 = 5, Slot12 = 12, Slot13 = 13;

    /// <summary>Slot5: sets GeneralConfig.TempDir; Slot12/Slot13: a file's binding group and binding type.</summary>
    internal static void SetValue(object target, string value, int slot)
    {
        if (slot == Slot5)
            ((GeneralConfig)target).TempDir = value;
        else
            Invoke(target, value, slot);
    }

    /// <summary>Sets a finish's text: price FinishName (Slot2), size FinishName (Slot3), size SuggestedFinishSize (Slot4).</summary>
    internal static void Invoke(object target, string value, int slot)
    {
        if (slot == Slot12)
            ((FileEn)target).BindingID = value;
        else if (slot == Slot13)
            ((FileEn)target).BindingType = value;
        else if (slot == Slot2)
            ((PlainFinishPrices)target).FinishName = value;
        else if (slot == Slot3)
            ((PlainFinishSizes)target).FinishName = value;
        else
            ((PlainFinishSizes)target).SuggestedFinishSize = value;
    }
}
