// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

internal static class SingletonHolder013
{
    internal const int Instance02 = 2, Instance05 = 5, Instance08 = 8, Instance13 = 13, Instance16 = 16;

    /// <summary>Instance02: disposes the container; Instance05: SuspendLayout; Instance08: ResumeLayout(false) and PerformLayout.</summary>
    internal static void Invoke(object target, int slot)
    {
        switch (slot)
        {
            case Instance02: ((IContainer)target).Dispose(); break;
            case Instance05: ((Control)target).SuspendLayout(); break;
            default: ((Control)target).ResumeLayout(false); ((Control)target).PerformLayout(); break;
        }
    }

    /// <summary>Instance13: flushes the stream; Instance16: closes it.</summary>
    internal static void ryXGpoxEI(Stream stream, int slot)
    {
        if (slot == Instance13)
            stream.Flush();
        else
            stream.Close();
    }
}
