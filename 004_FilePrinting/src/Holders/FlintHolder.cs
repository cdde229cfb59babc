// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Runtime.InteropServices;

internal static class FlintHolder
{
    internal const int Instance = 0;

    internal static byte Invoke(IntPtr pointer, int offset, int slot) => Marshal.ReadByte(pointer, offset);
}
