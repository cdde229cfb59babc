// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities.Configuration;

internal static class ServiceRegistry
{
    internal const int ArchiveService = 1, ProfileService = 2, SearchService = 3, AuditService = 4, MetricsService = 0;

    /// <summary>A finish range bound: price From, price To, size From, size To; MetricsService: the text's length.</summary>
    internal static int Invoke(object target, int slot)
    {
        switch (slot)
        {
            case MetricsService: return ((string)target).Length;
            case ArchiveService: return ((PlainFinishPrices)target).From;
            case ProfileService: return ((PlainFinishPrices)target).To;
            case SearchService: return ((PlainFinishSizes)target).From;
            default: return ((PlainFinishSizes)target).To;
        }
    }
}
