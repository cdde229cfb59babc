// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder104
{
    internal static readonly int InstanceB = 0;

    internal static int dtwh8Fb7o(string text, int slot) => text.Length;

    internal static int Invoke(string text, int slot) => dtwh8Fb7o(text, slot);
}
