// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class EntryReader
{
    internal const int Reader = 0;

    /// <summary>The running processes of that name.</summary>
    internal static System.Diagnostics.Process[] Read(string name, int slot) => System.Diagnostics.Process.GetProcessesByName(name);
}
