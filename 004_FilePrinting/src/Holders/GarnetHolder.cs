// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class GarnetHolder
{
    internal const int Instance = 0;

    internal static double Invoke(double value, int digits, MidpointRounding mode, int slot) => Math.Round(value, digits, mode);
}
