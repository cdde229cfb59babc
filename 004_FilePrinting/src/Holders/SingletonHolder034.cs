// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder034
{
    internal const int Instance = 0;

    internal static void SetRange(System.Windows.Forms.NumericUpDown box, int minimum, int maximum, int slot)
    {
        box.Minimum = minimum;
        box.Maximum = maximum;
    }
}
