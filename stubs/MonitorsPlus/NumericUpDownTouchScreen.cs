// Stand-in for MonitorsPlus.NumericUpDownTouchScreen (the touch-screen library is not served here).
// It sets the editor's range and hands its key presses on; it shows no on-screen keypad.
using System.Windows.Forms;

namespace MonitorsPlus
{
    public static class NumericUpDownTouchScreen
    {
        /// <summary>Limits the editor to the range.</summary>
        public static void SetTouchScreenNumeric(NumericUpDown editor, decimal minimum, decimal maximum)
        {
            editor.Minimum = minimum;
            editor.Maximum = maximum;
        }

        /// <summary>Hands the editor's key presses to the handler.</summary>
        public static void SetTouchScreenNumeric(NumericUpDown editor, KeyPressEventHandler keyPress)
        {
            editor.KeyPress += keyPress;
        }
    }
}
