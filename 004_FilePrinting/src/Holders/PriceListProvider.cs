// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections.Generic;
using Entities.Configuration;

internal static class PriceListProvider
{
    internal const int Instance = 0;

    internal static List<TipoImpresora> Invoke(Precios prices, int slot) => prices.TipoImpresora;
}
