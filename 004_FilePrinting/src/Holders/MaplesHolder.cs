// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities.Configuration;

internal static class MaplesHolder
{
    internal const int Slot5 = 5;

    /// <summary>Slot5: sets GeneralConfig.TempDir.</summary>
    internal static void ryXGpoxEI(object target, string value, int slot) => ((GeneralConfig)target).TempDir = value;
}
