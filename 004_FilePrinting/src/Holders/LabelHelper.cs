// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class LabelHelper
{
    internal const int ValueSetter = 0;

    internal static void SetValue(object box, decimal value, int slot) => ((System.Windows.Forms.NumericUpDown)box).Value = value;
}
