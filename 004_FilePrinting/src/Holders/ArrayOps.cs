// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections;

internal static class ArrayOps
{
    internal const int SwVxbDe4fX = 0, Instance = 0;

    internal static void ryXGpoxEI(object list, object value, int slot) => ((IList)list).Add(value);

    internal static void Invoke(object list, object value, int slot) => ryXGpoxEI(list, value, slot);
}
