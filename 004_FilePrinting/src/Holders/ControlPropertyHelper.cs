// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class ControlPropertyHelper
{
    internal const int Instance = 0;

    /// <summary>Instance: marks the key press handled.</summary>
    internal static void SetVisible(object target, bool value, int slot) => ((KeyPressEventArgs)target).Handled = value;
}
