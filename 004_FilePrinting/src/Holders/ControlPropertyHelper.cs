// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.ComponentModel;
using System.Windows.Forms;
using Entities;

internal static class ControlPropertyHelper
{
    internal const int Instance = 0, ItemVisibility = 0, ButtonVisibility = 0, ToggleState = 0, VisibleFlag = 1, Setter = 2,
        PrinterSetter = 3, Property1 = 3, CopiesSetter = 4, Property3 = 4, ErrorSetter = 5, Property2 = 5, ColorSetter = 5,
        OwnerTarget = 6, JobsTarget = 7, Default = 8, SelectState = 8, CancelState = 9, StateSetter = 10;

    /// <summary>
    /// Instance: marks the key press handled, or checks the check box; VisibleFlag: shows the control; Setter: the
    /// worker reports progress; on a file: two-sided (PrinterSetter), printed (CopiesSetter), in colour (ErrorSetter);
    /// on a job: sorted copies (OwnerTarget), waits between copies (JobsTarget); Default: selects the list item;
    /// CancelState: cancels the closing; StateSetter: keeps the form on top.
    /// </summary>
    internal static void SetVisible(object target, bool value, int slot)
    {
        switch (slot)
        {
            case Instance:
                if (target is KeyPressEventArgs e) e.Handled = value; else ((CheckBox)target).Checked = value;
                break;
            case VisibleFlag: ((Control)target).Visible = value; break;
            case Setter: ((BackgroundWorker)target).WorkerReportsProgress = value; break;
            case PrinterSetter: ((FileEn)target).Duplex = value; break;
            case CopiesSetter: ((FileEn)target).Print = value; break;
            case ErrorSetter: ((FileEn)target).Color = value; break;
            case OwnerTarget: ((JobEn)target).Clasif = value; break;
            case JobsTarget: ((JobEn)target).WaitCopies = value; break;
            case Default: ((ListViewItem)target).Selected = value; break;
            case CancelState: ((FormClosingEventArgs)target).Cancel = value; break;
            default: ((Form)target).TopMost = value; break;
        }
    }
}
