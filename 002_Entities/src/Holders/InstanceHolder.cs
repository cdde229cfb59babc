// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.IO;

internal static class InstanceHolder
{
    internal static readonly int Secondary = 0;

    internal static string dtwh8Fb7o(string path, int slot) => Path.GetDirectoryName(path);
}
