// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections;

internal static class StringChecker
{
    internal const int Instance = 0;

    internal static bool Invoke(object list, object item, int slot) => ((IList)list).Contains(item);
}
