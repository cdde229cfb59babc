// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

internal static class SingletonHolder013
{
    internal const int Instance01 = 1, Instance02 = 2, Instance05 = 5, Instance08 = 8, Instance10 = 10, Instance11 = 11, Instance12 = 12,
        Instance13 = 13, Instance16 = 16, ItemsAction = 0;

    /// <summary>
    /// Instance01: closes the form; Instance02: disposes the container; Instance05: SuspendLayout; Instance08:
    /// ResumeLayout(false) and PerformLayout; Instance10: scrolls to the list item; Instance11: redraws the control;
    /// Instance12: starts the worker.
    /// </summary>
    internal static void Invoke(object target, int slot)
    {
        switch (slot)
        {
            case Instance01: ((Form)target).Close(); break;
            case Instance02: ((IContainer)target).Dispose(); break;
            case Instance10: ((ListViewItem)target).EnsureVisible(); break;
            case Instance11: ((Control)target).Refresh(); break;
            case Instance12: ((BackgroundWorker)target).RunWorkerAsync(); break;
            case Instance05: ((Control)target).SuspendLayout(); break;
            default: ((Control)target).ResumeLayout(false); ((Control)target).PerformLayout(); break;
        }
    }

    /// <summary>Instance13: flushes the stream; Instance16: closes it.</summary>
    internal static void FlushOrClose(Stream stream, int slot)
    {
        if (slot == Instance13)
            stream.Flush();
        else
            stream.Close();
    }

    internal static void Call(object target, int slot) => Invoke(target, slot);

    /// <summary>Empties the list's rows.</summary>
    internal static void Run(object items, int slot) => ((ListView.ListViewItemCollection)items).Clear();
}
