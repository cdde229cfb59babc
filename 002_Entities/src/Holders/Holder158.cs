// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
internal static class Holder158
{
    internal static readonly int InstanceA = 0;
    internal static readonly int Ootr4JPxCU = 1;

    internal static bool dtwh8Fb7o(string first, string second, int slot) => first == second;

    internal static bool Invoke(string first, string second, int slot) => dtwh8Fb7o(first, second, slot);
}
