// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Threading.Tasks;

internal static class HSwoKt8m42Brwg1792T
{
    internal const int QAl80JsX3W = 0;

    internal static Task ryXGpoxEI(TaskFactory factory, Action action, int slot) => factory.StartNew(action);
}
