// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Runtime.InteropServices;

internal static class QuayHolder
{
    internal const int Instance = 0;

    internal static IntPtr Invoke(int size, int slot) => Marshal.AllocHGlobal(size);
}
