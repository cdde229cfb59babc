// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Windows.Forms;

internal static class SingletonHolder088
{
    internal const int Instance01 = 1, Instance02 = 2;

    /// <summary>Instance01: adds the handler to Click; Instance02: to the form's Load.</summary>
    internal static void Invoke(object control, EventHandler handler, int slot)
    {
        if (slot == Instance02)
            ((Form)control).Load += handler;
        else
            ((Control)control).Click += handler;
    }
}
