// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class FileWriter
{
    internal const int Instance = 0;

    internal static void Invoke(string path, string text, int slot) => System.IO.File.WriteAllText(path, text);
}
