// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Drawing;
using System.Windows.Forms;

internal static class SingletonHolder113
{
    internal const int Instance = 0;

    internal static void Invoke(object images, string key, Image image, int slot) => ((ImageList.ImageCollection)images).Add(key, image);
}
