// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;

internal static class BellHolder
{
    internal const int Primary = 1, Secondary = 2;

    /// <summary>Primary: the folder's sub-folders; Secondary: its files.</summary>
    internal static string[] Invoke(string path, int slot) => slot == Primary ? Directory.GetDirectories(path) : Directory.GetFiles(path);
}
