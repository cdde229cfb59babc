// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

internal static class SingletonHolder090
{
    internal const int Instance01 = 1, Instance02 = 2, Instance03 = 3, Instance04 = 4, Instance08 = 8;

    /// <summary>01: the enumerator's Current; 02: the progress report's UserState; 03: the group's Tag; 04: the combo box's SelectedItem.</summary>
    internal static object Invoke(object target, int slot)
    {
        switch (slot)
        {
            case Instance01: return ((IEnumerator)target).Current;
            case Instance02: return ((ProgressChangedEventArgs)target).UserState;
            case Instance03: return ((ListViewGroup)target).Tag;
            default: return ((ComboBox)target).SelectedItem;
        }
    }

}
