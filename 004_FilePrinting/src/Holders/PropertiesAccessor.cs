// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Management;

internal static class PropertiesAccessor
{
    internal static PropertyDataCollection Invoke(object item, int slot) => PropertiesGetter.Invoke(item, slot);
}
