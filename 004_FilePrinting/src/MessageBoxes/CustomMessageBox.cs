using System.Windows.Forms;

/// <summary>
/// The main window's message box: the standard one, with its answer.
/// </summary>
internal static class CustomMessageBox
{
    internal static DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text, caption, buttons);
    }
}
