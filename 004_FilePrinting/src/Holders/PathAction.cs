// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class PathAction
{
    internal const int Action = 0;

    internal static void Run(string path, bool recursive, int slot) => System.IO.Directory.Delete(path, recursive);
}
