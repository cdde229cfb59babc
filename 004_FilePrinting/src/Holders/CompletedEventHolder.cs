// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.ComponentModel;

internal static class CompletedEventHolder
{
    internal const int Instance = 0;

    internal static void Invoke(BackgroundWorker worker, RunWorkerCompletedEventHandler handler, int slot) => worker.RunWorkerCompleted += handler;
}
