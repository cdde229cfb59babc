// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class StateHolder135
{
    internal const int Primary = 1;

    internal static void rcjsHlZec(byte[] source, int sourceIndex, byte[] target, int targetIndex, int count, int slot) => Buffer.BlockCopy(source, sourceIndex, target, targetIndex, count);
}
