// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing.Printing;
using Entities;

internal static class BeechHolder
{
    internal const int Slot1 = 1, Slot2 = 2, Slot4 = 4, Slot6 = 6, Slot16 = 16, Slot19 = 19;

    /// <summary>Slot6: the printer settings' PrinterName.</summary>
    internal static string GetPrinterName(object printerSettings, int slot) => ((PrinterSettings)printerSettings).PrinterName;

    /// <summary>
    /// On a file: the PDF made for it (Slot1), the file added (Slot2), its notes (Slot4); Slot19: the printer
    /// settings' PrinterName; Slot16: the value as text.
    /// </summary>
    internal static string Invoke(object value, int slot)
    {
        switch (slot)
        {
            case Slot1: return ((FileEn)value).InternalFilePath;
            case Slot2: return ((FileEn)value).SourceFilePath;
            case Slot4: return ((FileEn)value).Info;
            case Slot19: return GetPrinterName(value, slot);
            default: return System.Convert.ToString(value);
        }
    }
}
