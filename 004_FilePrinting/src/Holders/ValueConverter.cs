// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities.Configuration;

internal static class ValueConverter
{
    internal const int CMnTunHlYZ = 1;

    /// <summary>CMnTunHlYZ: GeneralConfig.TempDir.</summary>
    internal static object ryXGpoxEI(object target, int slot) => ((GeneralConfig)target).TempDir;
}
