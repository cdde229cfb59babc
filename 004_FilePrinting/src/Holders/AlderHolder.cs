// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class AlderHolder
{
    internal const int Instance = 0;

    /// <summary>Opens the file, folder or link with the program the system gives it.</summary>
    internal static void Invoke(string path, int slot) => System.Diagnostics.Process.Start(path);
}
