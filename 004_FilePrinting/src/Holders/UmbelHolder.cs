// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities;
using Entities.Configuration;

internal static class UmbelHolder
{
    internal const int Slot4 = 4, Slot5 = 5, Slot6 = 6, Slot7 = 7, Slot15 = 15;

    /// <summary>Sets a finish range bound: price From (4), price To (5), size From (6), size To (7); a file's copies (15).</summary>
    internal static void Invoke(object target, int value, int slot)
    {
        switch (slot)
        {
            case Slot4: ((PlainFinishPrices)target).From = value; break;
            case Slot5: ((PlainFinishPrices)target).To = value; break;
            case Slot15: ((FileEn)target).Copies = value; break;
            case Slot6: ((PlainFinishSizes)target).From = value; break;
            default: ((PlainFinishSizes)target).To = value; break;
        }
    }
}
