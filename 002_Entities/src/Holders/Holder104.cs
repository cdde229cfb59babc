// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder104
{
    internal static readonly int InstanceB = 0;

    internal static int dtwh8Fb7o(object text, int slot) => ((string)text).Length;

    internal static int Invoke(object text, int slot) => dtwh8Fb7o(text, slot);
}
