// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Collections;

internal static class Holder41
{
    internal static readonly int Instance = 0;

    internal static object dtwh8Fb7o(IEnumerator enumerator, int slot) => enumerator.Current;
}
