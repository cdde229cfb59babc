// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class SingletonHolder001
{
    internal const int Instance04 = 4, Instance08 = 8, Instance09 = 9, Instance10 = 10, Instance14 = 14, Instance16 = 16, Instance17 = 17, Instance18 = 18, EnabledFlag = Instance18;

    /// <summary>
    /// Sets the control's flag of the slot: 04 AutoSize, 08 UseVisualStyleBackColor, 09 MaximizeBox,
    /// 10 MinimizeBox, 14 ShowInTaskbar, 16 TopMost, 17 UseSystemPasswordChar, 18 Enabled.
    /// </summary>
    internal static void SetEnabled(object control, bool value, int slot)
    {
        switch (slot)
        {
            case Instance04: ((Control)control).AutoSize = value; break;
            case Instance08: ((ButtonBase)control).UseVisualStyleBackColor = value; break;
            case Instance09: ((Form)control).MaximizeBox = value; break;
            case Instance10: ((Form)control).MinimizeBox = value; break;
            case Instance14: ((Form)control).ShowInTaskbar = value; break;
            case Instance16: ((Form)control).TopMost = value; break;
            case Instance18: ((Control)control).Enabled = value; break;
            default: ((TextBox)control).UseSystemPasswordChar = value; break;
        }
    }
}
