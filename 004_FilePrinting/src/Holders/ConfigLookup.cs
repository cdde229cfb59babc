// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;
using Entities.Configuration;

internal static class ConfigLookup
{
    internal const int BorderColor = 1, PrintingColor = 2, PrintedColor = 3, Instance = BorderColor, SecondColor = PrintingColor, FirstColor = PrintedColor;

    /// <summary>The GeneralConfig colour of the slot: border, printing, printed.</summary>
    internal static object GetConfigColor(object target, int slot)
    {
        GeneralConfig config = (GeneralConfig)target;
        return slot == BorderColor ? config.BorderColor : slot == PrintingColor ? config.PrintingColor : config.PrintedColor;
    }

    internal static Color Invoke(object target, int slot) => (Color)GetConfigColor(target, slot);
    internal static Color GetColor(object target, int slot) => (Color)GetConfigColor(target, slot);
}
