// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.ComponentModel;

internal static class InstanceHolder069
{
    internal const int Instance = 0;

    /// <summary>Throws a LicenseException where no licence is granted for the type.</summary>
    internal static void Invoke(Type type, int slot) => LicenseManager.Validate(type);
}
