// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;
using Entities.Configuration;

internal static class ValueConverter
{
    internal const int CMnTunHlYZ = 1, TextGetter = 2, AYi8COcKJD = 3, Instance01 = TextGetter, Instance02 = 4, Default = 5;

    /// <summary>CMnTunHlYZ: GeneralConfig.TempDir; AYi8COcKJD: the exception's message.</summary>
    internal static object ryXGpoxEI(object target, int slot) => slot == AYi8COcKJD ? ((System.Exception)target).Message : ((GeneralConfig)target).TempDir;

    /// <summary>TextGetter and Instance01: the control's Text; Instance02: the number format's decimal separator; Default: the object as text.</summary>
    internal static string Invoke(object target, int slot)
    {
        switch (slot)
        {
            case Instance02: return ((System.Globalization.NumberFormatInfo)target).NumberDecimalSeparator;
            case Default: return System.Convert.ToString(target);
            default: return ((Control)target).Text;
        }
    }
}
