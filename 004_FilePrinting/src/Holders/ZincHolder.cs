// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Runtime.InteropServices;

internal static class ZincHolder
{
    internal const int Instance = 0;

    internal static void Invoke(IntPtr pointer, int offset, byte value, int slot) => Marshal.WriteByte(pointer, offset, value);
}
