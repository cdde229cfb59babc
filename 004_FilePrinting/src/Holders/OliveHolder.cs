// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.ComponentModel;

internal static class OliveHolder
{
    internal const int Primary = 0;

    internal static void Invoke(object worker, int percent, object state, int slot) => ((BackgroundWorker)worker).ReportProgress(percent, state);
}
