// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.IO;

internal static class Holder08
{
    internal static readonly int Instance = 0;

    internal static int dtwh8Fb7o(Stream stream, byte[] buffer, int offset, int count, int slot) => stream.Read(buffer, offset, count);
}
