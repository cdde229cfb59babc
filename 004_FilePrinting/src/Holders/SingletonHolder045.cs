// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;

internal static class SingletonHolder045
{
    internal const int Instance = 0;

    internal static int Invoke(Stream stream, byte[] buffer, int offset, int count, int slot) => stream.Read(buffer, offset, count);
}
