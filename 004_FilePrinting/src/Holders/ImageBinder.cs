// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;
using System.Windows.Forms;

internal static class ImageBinder
{
    internal const int Instance = 0, ImageSetter = 1;

    internal static void SetImage(object button, Image image, int slot) => ((ButtonBase)button).Image = image;
}
