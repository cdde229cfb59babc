// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class ButtonBinder
{
    internal const int AcceptSlot = 1, CancelSlot = 2;

    /// <summary>Makes the button the form's AcceptButton or CancelButton.</summary>
    internal static void Invoke(object form, object button, int slot)
    {
        if (slot == AcceptSlot)
            ((Form)form).AcceptButton = (IButtonControl)button;
        else
            ((Form)form).CancelButton = (IButtonControl)button;
    }
}
