// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;

internal static class EbonyHolder
{
    internal const int Slot2 = 2, Slot3 = 3;

    /// <summary>Slot2: the folder exists; Slot3: the text is null or empty.</summary>
    internal static bool Invoke(string text, int slot) => slot == Slot2 ? Directory.Exists(text) : string.IsNullOrEmpty(text);

    internal static bool Check(string text, int slot) => Invoke(text, slot);
}
