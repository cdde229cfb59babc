// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class HolderReplace
{
    internal static readonly int InstanceA = 0;

    internal static string Invoke(object text, string oldValue, string newValue, int slot) => ((string)text).Replace(oldValue, newValue);
}
