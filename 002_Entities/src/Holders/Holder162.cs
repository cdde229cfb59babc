// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Collections;

internal static class Holder162
{
    internal static readonly int Instance = 0;

    internal static IEnumerator dtwh8Fb7o(IEnumerable items, int slot) => items.GetEnumerator();
}
