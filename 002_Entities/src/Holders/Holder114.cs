// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Collections;

internal static class Holder114
{
    internal static readonly int InstanceB = 0;

    internal static object dtwh8Fb7o(IEnumerator enumerator, int slot) => enumerator.Current;
}
