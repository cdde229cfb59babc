// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class EnumeratorDispose
{
    internal const int Instance02 = 2;

    internal static void Invoke(object enumerator, int slot) => ((IDisposable)enumerator).Dispose();
}
