// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;

internal static class InstanceHolder083
{
    internal const int Instance1 = 1;
    internal const int Instance2 = 2;

    /// <summary>Slot 1: the whole seconds of the span; slot 2: its whole milliseconds.</summary>
    internal static long Invoke(ref TimeSpan span, int slot) => (long)(slot == Instance1 ? span.TotalSeconds : span.TotalMilliseconds);
}
