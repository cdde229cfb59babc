// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Management;

internal static class WmiPropertyAccessor
{
    internal const int Instance = 0;

    /// <summary>The value of the item's property of that name.</summary>
    internal static object Invoke(object item, string name, int slot) => ((ManagementBaseObject)item)[name];
}
