// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class LarchHolder
{
    internal const int TextSlot = 1, Slot2 = 2, Slot4 = 4, Instance = TextSlot;

    /// <summary>Sets the control's Text (TextSlot) or Name (Slot2, Slot4 for a form).</summary>
    internal static void Invoke(object control, string value, int slot)
    {
        if (slot == TextSlot)
            ((Control)control).Text = value;
        else
            ((Control)control).Name = value;
    }
}
