// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class PathCreator
{
    internal const int Default = 0;

    internal static System.IO.DirectoryInfo Invoke(string path, int slot) => System.IO.Directory.CreateDirectory(path);
}
