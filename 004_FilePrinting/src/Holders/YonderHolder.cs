// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class YonderHolder
{
    internal const int Primary = 0, Tertiary = 3;

    /// <summary>Primary: adds the control; Tertiary: removes it.</summary>

    internal static void Invoke(Control.ControlCollection controls, Control control, int slot) 
    {
        if (slot == Tertiary)
            controls.Remove(control);
        else
            controls.Add(control);
    }
}
