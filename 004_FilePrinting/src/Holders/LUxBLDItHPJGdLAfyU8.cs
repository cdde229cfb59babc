// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Runtime.InteropServices;

internal static class LUxBLDItHPJGdLAfyU8
{
    internal const int gYTIpcAdP1 = 0;

    /// <summary>Frees the global memory block.</summary>
    internal static void ryXGpoxEI(IntPtr memory, int slot) => Marshal.FreeHGlobal(memory);
}
