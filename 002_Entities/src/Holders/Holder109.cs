// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.IO;

internal static class Holder109
{
    internal static readonly int Instance = 0;

    internal static long dtwh8Fb7o(Stream stream, int slot) => stream.Length;
}
