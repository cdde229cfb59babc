// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;
using Entities;

internal static class LarchHolder
{
    internal const int TextSlot = 1, Slot2 = 2, Slot4 = 4, Instance = TextSlot, Default = TextSlot, TextSetter = TextSlot,
        Slot8 = 8, Slot10 = 10, Slot11 = 11, Slot12 = 12;

    /// <summary>
    /// Sets the control's Text (TextSlot) or Name (Slot2, Slot4 for a form); a file's printer (Slot8), PDF (Slot11)
    /// and ID (Slot12); the job's file (Slot10).
    /// </summary>
    internal static void Invoke(object control, string value, int slot)
    {
        switch (slot)
        {
            case TextSlot: ((Control)control).Text = value; break;
            case Slot8: ((FileEn)control).Printer = value; break;
            case Slot10: ((JobEn)control).XmlFile = value; break;
            case Slot11: ((FileEn)control).InternalFilePath = value; break;
            case Slot12: ((FileEn)control).ID = value; break;
            default: ((Control)control).Name = value; break;
        }
    }

    internal static void SetText(object control, string value, int slot) => Invoke(control, value, slot);
}
