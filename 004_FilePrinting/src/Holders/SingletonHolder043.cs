// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections;

internal static class SingletonHolder043
{
    internal const int Instance01 = 1, Instance02 = 2, Instance07 = 7;

    internal static IEnumerator Invoke(object collection, int slot) => ((IEnumerable)collection).GetEnumerator();
}
