// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;

internal static class InstanceHolder051
{
    internal const int Instance1 = 1;
    internal const int Instance2 = 2;

    /// <summary>Slot 1: the file name without its extension; slot 2: the full path.</summary>
    internal static string Invoke(string path, int slot) => slot == Instance1 ? Path.GetFileNameWithoutExtension(path) : Path.GetFullPath(path);
}
