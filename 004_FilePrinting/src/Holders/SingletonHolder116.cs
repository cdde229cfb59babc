// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities.Configuration;

internal static class SingletonHolder116
{
    internal const int Instance01 = 1, Instance02 = 2, Instance03 = 3, Instance04 = 4, Instance05 = 5, Instance06 = 6;

    /// <summary>A file's binding group (01); a drive's name (02); finish name of a size (03) or price (04); ID of a price (05) or size (06).</summary>
    internal static string Invoke(object target, int slot)
    {
        switch (slot)
        {
            case Instance01: return ((Entities.FileEn)target).BindingID;
            case Instance02: return ((System.IO.DriveInfo)target).Name;
            case Instance03: return ((PlainFinishSizes)target).FinishName;
            case Instance04: return ((PlainFinishPrices)target).FinishName;
            case Instance05: return ((PlainFinishPrices)target).ID;
            default: return ((PlainFinishSizes)target).ID;
        }
    }

}
