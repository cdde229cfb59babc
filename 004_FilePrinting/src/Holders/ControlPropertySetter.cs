// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities;

internal static class ControlPropertySetter
{
    internal const int Instance = 0, MaximumSetter = 1, ValueSetter = 2, Value = 2, QuantityTarget = 3, IndexTarget = 4,
        VisibleIndex = 5, OneFacePages = 6, TwoFacesPages = 7;

    /// <summary>
    /// Instance: the control's TabIndex, the worker's progress report or the list's selected row; the progress bar's
    /// Maximum and Value; the job's copies; IndexTarget: selects the row; VisibleIndex: scrolls to it; the summary
    /// row's one-sided (OneFacePages) and two-sided (TwoFacesPages) pages.
    /// </summary>
    internal static void Invoke(object target, int value, int slot)
    {
        switch (slot)
        {
            case Instance:
                if (target is BackgroundWorker worker) worker.ReportProgress(value);
                else if (target is ObjectListView list) list.SelectedIndex = value;
                else ((Control)target).TabIndex = value;
                break;
            case MaximumSetter: ((ProgressBar)target).Maximum = value; break;
            case ValueSetter: ((ProgressBar)target).Value = value; break;
            case QuantityTarget: ((JobEn)target).Copies = value; break;
            case IndexTarget: ((ObjectListView)target).SelectedIndex = value; break;
            case VisibleIndex: ((ListView)target).EnsureVisible(value); break;
            case OneFacePages: ((PrintingSummaryEn)target).OneFacePages = value; break;
            default: ((PrintingSummaryEn)target).TwoFacesPages = value; break;
        }
    }

    internal static void Set(object target, int value, int slot) => Invoke(target, value, slot);
}
