// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Management;

internal static class Holder56
{
    internal static readonly int InstanceC = 0;

    internal static ManagementObjectCollection dtwh8Fb7o(ManagementObjectSearcher searcher, int slot) => searcher.Get();
}
