// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Collections;

internal static class Holder92
{
    internal static readonly int InstanceC = 0;

    internal static void dtwh8Fb7o(IDictionary dictionary, object key, object value, int slot) => dictionary[key] = value;

    internal static void Invoke(IDictionary dictionary, object key, object value, int slot) => dtwh8Fb7o(dictionary, key, value, slot);
}
