// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.IO;

internal static class InstanceHolder125
{
    internal const int Instance1 = 1;
    internal const int Instance2 = 2;
    internal const int Instance3 = 3;

    /// <summary>The file's creation (slot 1), last write (2) or last access (3) time.</summary>
    internal static DateTime Invoke(FileInfo file, int slot) => slot == Instance1 ? file.CreationTime : slot == Instance2 ? file.LastWriteTime : file.LastAccessTime;
}
