// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class ResourceReleaser
{
    internal const int Instance = 0, ltVwnoy1V8 = 0;

    /// <summary>Keeps the started task reachable; nothing waits on it.</summary>
    internal static void KeepAlive(System.Threading.Tasks.Task task, int slot) => System.GC.KeepAlive(task);

    /// <summary>Disposes the writer or stream.</summary>
    internal static void Invoke(System.IDisposable target, int slot) => target.Dispose();

    internal static void ryXGpoxEI(System.IDisposable target, int slot) => Invoke(target, slot);
}
