// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;

internal static class SingletonHolder115
{
    internal const int Instance02 = 2;

    /// <summary>Instance02: the file name of the path.</summary>
    internal static string Invoke(string path, int slot) => Path.GetFileName(path);
}
