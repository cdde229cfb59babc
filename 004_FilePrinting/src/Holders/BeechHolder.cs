// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing.Printing;

internal static class BeechHolder
{
    internal const int Slot6 = 6, Slot16 = 16;

    /// <summary>Slot6: the printer settings' PrinterName.</summary>
    internal static string ryXGpoxEI(object printerSettings, int slot) => ((PrinterSettings)printerSettings).PrinterName;

    /// <summary>Slot16: the value as text.</summary>
    internal static string Invoke(object value, int slot) => System.Convert.ToString(value);
}
