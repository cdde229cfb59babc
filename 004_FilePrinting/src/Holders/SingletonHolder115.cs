// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;

internal static class SingletonHolder115
{
    internal const int Instance01 = 1, Instance02 = 2, Instance03 = 3, Instance04 = 4, Instance06 = 6;

    /// <summary>
    /// Instance01: the extension of the path; Instance02 and Instance03: its file name; Instance04: its root;
    /// Instance06: the text in capitals.
    /// </summary>
    internal static string Invoke(string path, int slot)
    {
        switch (slot)
        {
            case Instance01: return Path.GetExtension(path);
            case Instance04: return Path.GetPathRoot(path);
            case Instance06: return path.ToUpperInvariant();
            default: return Path.GetFileName(path);
        }
    }
}
