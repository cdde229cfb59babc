// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Management;

internal static class PropertyReader
{
    internal const int Instance08 = 8;

    internal static object Invoke(object property, int slot) => ((PropertyData)property).Value;
}
