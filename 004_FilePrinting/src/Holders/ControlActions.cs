// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections;
using System.Windows.Forms;
using Entities;
using Entities.Configuration;

internal static class ControlActions
{
    internal const int CheckDiffOrientations = 1, ExcludeHiddenFiles = 2, CheckPlainFiles = 3, FitImages = 4, CheckUSB = 5, FocusAction = 6, StateGetter = 7,
        Default = ExcludeHiddenFiles, ConfigFlag = CheckUSB, Focus = FocusAction, ListAction = FocusAction,
        Instance = 8, Instance01 = 8, Instance02 = 8, Instance03 = 8, OwnerSource = 8, JobsSource = 8, CheckBoxState = 8,
        FileCheck = 9, Action1 = 10, PrinterFlag = 11;

    /// <summary>The GeneralConfig option of the slot, in the order SingletonHolder037 sets them; CheckBoxState: the check box's state.</summary>
    internal static bool GetOption(object target, int slot)
    {
        if (slot == CheckBoxState)
            return ((CheckBox)target).Checked;
        GeneralConfig config = (GeneralConfig)target;
        switch (slot)
        {
            case CheckDiffOrientations: return config.CheckDiffOrientations;
            case ExcludeHiddenFiles: return config.ExcludeHiddenFiles;
            case CheckPlainFiles: return config.CheckPlainFiles;
            case FitImages: return config.FitImages;
            default: return config.CheckUSB;
        }
    }

    /// <summary>
    /// FocusAction: focuses the control; StateGetter: a text box hides its text, a check box is checked, the form is
    /// on top; Instance: the check box is checked or the enumerator moves on; FileCheck: the file was printed;
    /// Action1: it prints on both sides; PrinterFlag: the printer prints in colour; the GeneralConfig slots as above.
    /// </summary>
    internal static bool Invoke(object target, int slot)
    {
        switch (slot)
        {
            case FocusAction: return ((Control)target).Focus();
            case StateGetter: return target is TextBox box ? box.UseSystemPasswordChar : target is Form form ? form.TopMost : ((CheckBox)target).Checked;
            case Instance: return target is IEnumerator items ? items.MoveNext() : ((CheckBox)target).Checked;
            case FileCheck: return ((FileEn)target).Printed;
            case Action1: return ((FileEn)target).Duplex;
            case PrinterFlag: return ((Printer)target).IsColorPrinter;
            default: return GetOption(target, slot);
        }
    }

    internal static bool GetFlag(object target, int slot) => Invoke(target, slot);
    internal static bool Evaluate(object target, int slot) => Invoke(target, PrinterFlag);
    internal static bool Run(object target, int slot) => Invoke(target, slot);
}
