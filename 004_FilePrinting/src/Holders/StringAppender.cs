// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Management;

internal static class StringAppender
{
    internal const int Instance = 0;

    /// <summary>The property of that name.</summary>
    internal static PropertyData Invoke(object properties, string name, int slot) => ((PropertyDataCollection)properties)[name];
}
