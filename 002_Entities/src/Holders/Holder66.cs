// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Collections;

internal static class Holder66
{
    internal static readonly int Instance = 0;

    internal static int dtwh8Fb7o(ArrayList list, object value, int slot) => list.Add(value);
}
