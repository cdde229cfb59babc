// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;

internal static class ModeSwitch
{
    internal const int Primary = 1;
    internal const int Secondary = 2;

    /// <summary>Primary: whether the text is empty; Secondary: whether a file stands at the path.</summary>
    internal static bool Invoke(string text, int slot) => slot == Primary ? string.IsNullOrEmpty(text) : File.Exists(text);
}
