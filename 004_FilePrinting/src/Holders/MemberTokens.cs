// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;
using Entities;
using Entities.Configuration;

internal static class MemberTokens
{
    internal const int Token1 = 1, Token2 = 2, Slot1 = 3, Value = 4, RangeStart = 5, RangeEnd = 6;

    /// <summary>
    /// Token1/Token2: the summary row's one- and two-sided pages; Slot1: the file's copies; Value: the progress
    /// bar's value; RangeStart/RangeEnd: the price range's bounds.
    /// </summary>
    internal static int Invoke(object target, int slot)
    {
        switch (slot)
        {
            case Token1: return ((PrintingSummaryEn)target).OneFacePages;
            case Token2: return ((PrintingSummaryEn)target).TwoFacesPages;
            case Slot1: return ((FileEn)target).Copies;
            case Value: return ((ProgressBar)target).Value;
            case RangeStart: return ((PrintingPricesRange)target).From;
            default: return ((PrintingPricesRange)target).To;
        }
    }
}
