// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities;
using Entities.Configuration;
using Entities.Enums;

internal static class PrinterTypeHolder
{
    internal const int Primary = 1, Secondary = 2;

    internal static PrinterTypeEnum Invoke(PrintingSummaryEn summary, int slot) => summary.PrinterTypeEnum;
    internal static PrinterTypeEnum Invoke(TipoImpresora printerType, int slot) => printerType.Value;
}
