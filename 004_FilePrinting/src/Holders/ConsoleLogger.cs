// Obfuscator call proxy whose call sites show no framework call the code depends on: it takes a flag
// and gives nothing back, so it does nothing here.
internal static class ConsoleLogger
{
    internal const int Instance = 0;

    internal static void Invoke(bool flag, int slot)
    {
    }
}
