// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class DriftHolder
{
    internal const int Instance = 0;

    internal static decimal Invoke(object box, int slot) => ((NumericUpDown)box).Value;
    internal static decimal GetValue(object box, int slot) => Invoke(box, slot);
}
