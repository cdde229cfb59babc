// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;
using Entities.Configuration;

internal static class ControlActions
{
    internal const int kQCd3X2eYw = 1, ADDCCwvP5x = 2, qQ2d90jFah = 3, WdPd7Arf7Z = 4, NXoCn8RZcB = 5, FocusAction = 6, StateGetter = 7;

    /// <summary>The GeneralConfig option of the slot, in the order SingletonHolder037 sets them.</summary>
    internal static object ryXGpoxEI(object target, int slot)
    {
        GeneralConfig config = (GeneralConfig)target;
        switch (slot)
        {
            case kQCd3X2eYw: return config.CheckDiffOrientations;
            case ADDCCwvP5x: return config.ExcludeHiddenFiles;
            case qQ2d90jFah: return config.CheckPlainFiles;
            case WdPd7Arf7Z: return config.FitImages;
            default: return config.CheckUSB;
        }
    }

    /// <summary>FocusAction: focuses the control; StateGetter: whether the text box hides its text.</summary>
    internal static bool Invoke(object target, int slot) => slot == FocusAction ? ((Control)target).Focus() : ((TextBox)target).UseSystemPasswordChar;
}
