// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections.Generic;
using Entities.Configuration;

internal static class SingletonHolder042
{
    internal const int Instance = 0;

    internal static List<PrintingPricesRange> Invoke(TipoImpresora printerType, int slot) => printerType.PrintingPricesRange;
}
