// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Runtime.Serialization;

internal static class RosemaryHolder
{
    internal const int Instance = 0;

    internal static void ryXGpoxEI(SerializationInfo info, string name, int value, int slot) => info.AddValue(name, value);
}
