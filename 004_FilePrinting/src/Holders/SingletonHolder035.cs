// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections;
using System.ComponentModel;
using BrightIdeasSoftware;
using Entities;
using Entities.Configuration;

internal static class SingletonHolder035
{
    internal const int Instance01 = 1, Instance02 = 2, Instance03 = 3, Instance04 = 4, Instance05 = 5, Instance07 = 7, Instance09 = 9,
        Instance10 = 10, Instance11 = 11, Instance14 = 14, Instance16 = 16, Instance17 = 17, CountGetter = 20, Limit = 21;

    /// <summary>
    /// A collection's Count (03, 07, 14, CountGetter, Limit); a file's pages to print (01), pages (02), copies (09),
    /// columns (16) and rows (17) per sheet; the list item's index (04); the progress report's percentage (05);
    /// an orientation rule's columns (10) and rows (11).
    /// </summary>
    internal static int Invoke(object target, int slot)
    {
        switch (slot)
        {
            case Instance01: return ((FileEn)target).Pages;
            case Instance02: return ((FileEn)target).TotalPages;
            case Instance04: return ((OLVListItem)target).Index;
            case Instance05: return ((ProgressChangedEventArgs)target).ProgressPercentage;
            case Instance09: return ((FileEn)target).Copies;
            case Instance10: return ((Orientation)target).Cols;
            case Instance11: return ((Orientation)target).Rows;
            case Instance16: return ((FileEn)target).ColsPrint;
            case Instance17: return ((FileEn)target).RowsPrint;
            default: return ((ICollection)target).Count;
        }
    }

    internal static int IsBelowLimit(object target, int slot) => Invoke(target, slot);
}
