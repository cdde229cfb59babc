using System.Windows.Forms;

/// <summary>
/// The program's message box: the standard one, with its answer.
/// </summary>
internal static class CMessageBox
{
    internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }
}
