// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Management;

internal static class WmiInstanceQuery
{
    internal const int Primary = 1, Tertiary = 3;

    /// <summary>The instances of the class, or what the query finds.</summary>
    internal static ManagementObjectCollection Invoke(object source, int slot) =>
        source is ManagementClass wmiClass ? wmiClass.GetInstances() : ((ManagementObjectSearcher)source).Get();
}
