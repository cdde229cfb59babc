// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class StateHolder68
{
    internal const int Current = 0;

    internal static byte[] Invoke(int value, int slot) => BitConverter.GetBytes(value);
}
