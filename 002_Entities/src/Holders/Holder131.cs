// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Text;

internal static class Holder131
{
    internal static readonly int InstanceA = 0;

    internal static Encoding dtwh8Fb7o(int slot) => Encoding.UTF8;
}
