// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.ComponentModel;

internal static class InstanceHolder033
{
    internal const int Instance1 = 1;
    internal const int Instance2 = 2;

    /// <summary>The enum value's name.</summary>
    internal static string Invoke(Enum value, int slot) => value.ToString();

    internal static string Invoke(DescriptionAttribute attribute, int slot) => attribute.Description;
}
