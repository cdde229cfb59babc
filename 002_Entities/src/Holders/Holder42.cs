// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.IO;

internal static class Holder42
{
    internal static readonly int Instance = 0;

    internal static DirectoryInfo dtwh8Fb7o(string path, int slot) => Directory.CreateDirectory(path);
}
