// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.IO;

internal static class Holder145
{
    internal static readonly int Instance = 0;
    internal static readonly int aVlrmySkIY = 1;

    internal static void dtwh8Fb7o(Stream stream, byte[] buffer, int offset, int count, int slot) => stream.Write(buffer, offset, count);
}
