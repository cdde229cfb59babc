// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Management;

internal static class Holder94
{
    internal static readonly int InstanceA = 0;

    internal static object dtwh8Fb7o(ManagementBaseObject item, string property, int slot) => item[property];
}
