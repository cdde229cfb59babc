// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;

internal static class CqiWJ1IQiwgqAkuePlm
{
    internal const int r6UInZ3NgU = 0;

    internal static void ryXGpoxEI(Stream stream, byte value, int slot) => stream.WriteByte(value);
}
