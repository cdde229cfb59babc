// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Drawing.Printing;

internal static class VelvetHolder
{
    internal const int Instance = 0;

    internal static IntPtr Invoke(object printerSettings, PageSettings pageSettings, int slot) => ((PrinterSettings)printerSettings).GetHdevmode(pageSettings);
}
