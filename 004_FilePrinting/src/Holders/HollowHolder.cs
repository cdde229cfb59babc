// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Windows.Forms;

internal static class HollowHolder
{
    internal const int Primary = 0;

    internal static DialogResult Invoke(Form form, int slot) => form.ShowDialog();
    internal static DialogResult Show(Form form, int slot) => form.ShowDialog();
    internal static DialogResult ShowForm(Form form, int slot) => form.ShowDialog();
}
