// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities;
using Entities.Enums;

internal static class SingletonHolder051
{
    internal const int Instance01 = 1;

    internal static void Invoke(PrintingSummaryEn summary, PrinterTypeEnum type, int slot) => summary.PrinterTypeEnum = type;
}
