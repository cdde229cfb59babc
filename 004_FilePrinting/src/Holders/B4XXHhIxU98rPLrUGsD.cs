// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Drawing.Printing;

internal static class B4XXHhIxU98rPLrUGsD
{
    internal const int KS4IODOrYe = 1, BUmIwXV7PH = 2;

    /// <summary>Applies the DEVMODE handle to the printer settings (KS4IODOrYe) or page settings (BUmIwXV7PH).</summary>
    internal static void ryXGpoxEI(object settings, IntPtr devMode, int slot)
    {
        if (slot == KS4IODOrYe)
            ((PrinterSettings)settings).SetHdevmode(devMode);
        else
            ((PageSettings)settings).SetHdevmode(devMode);
    }
}
