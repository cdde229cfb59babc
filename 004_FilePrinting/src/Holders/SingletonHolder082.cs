// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing.Printing;

internal static class SingletonHolder082
{
    internal const int Instance = 0;

    internal static PageSettings Invoke(object printerSettings, int slot) => ((PrinterSettings)printerSettings).DefaultPageSettings;
}
