// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class WiFE2EYBOmCQDNfoeto
{
    internal static readonly int InstanceA = 0;

    internal static string dtwh8Fb7o(string text, string oldValue, string newValue, int slot) => text.Replace(oldValue, newValue);
}
