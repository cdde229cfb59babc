// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Collections;

internal static class Holder119
{
    internal static readonly int InstanceA = 0;
    internal static readonly int InstanceB = 1;

    internal static bool dtwh8Fb7o(IEnumerator enumerator, int slot) => enumerator.MoveNext();
}
