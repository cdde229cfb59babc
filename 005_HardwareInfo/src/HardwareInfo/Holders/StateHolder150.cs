// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class StateHolder150
{
    internal const int Current = 0;

    internal static byte[] rcjsHlZec(string text, int slot) => Convert.FromBase64String(text);
}
