// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;
using Entities.Configuration;

internal static class ConfigLookup
{
    internal const int siXGAtIvPq = 1, qBc8eH3aRI = 2, vTK856K4Cu = 3, Instance = siXGAtIvPq, SecondColor = qBc8eH3aRI, FirstColor = vTK856K4Cu;

    /// <summary>The GeneralConfig colour of the slot: border, printing, printed.</summary>
    internal static object ryXGpoxEI(object target, int slot)
    {
        GeneralConfig config = (GeneralConfig)target;
        return slot == siXGAtIvPq ? config.BorderColor : slot == qBc8eH3aRI ? config.PrintingColor : config.PrintedColor;
    }

    internal static Color Invoke(object target, int slot) => (Color)ryXGpoxEI(target, slot);
    internal static Color GetColor(object target, int slot) => (Color)ryXGpoxEI(target, slot);
}
