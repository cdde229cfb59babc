// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;
using System.Windows.Forms;

internal static class SingletonHolder078
{
    internal const int Instance01 = 1, Instance02 = 2, Instance03 = 3;

    /// <summary>Instance01: the control's Size; Instance02: the form's ClientSize; Instance03: the image list's ImageSize.</summary>
    internal static void Invoke(object control, Size size, int slot)
    {
        if (slot == Instance03)
            ((ImageList)control).ImageSize = size;
        else if (slot == Instance02)
            ((Control)control).ClientSize = size;
        else
            ((Control)control).Size = size;
    }
}
