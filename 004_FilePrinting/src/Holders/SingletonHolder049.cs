// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities;
using Entities.Configuration;
using Entities.Enums;

internal static class SingletonHolder049
{
    internal const int Instance01 = 1, Instance02 = 2, Instance03 = 3;

    /// <summary>Instance01: the rule's orientation on paper; Instance02: the file's; Instance03: the rule's original orientation.</summary>
    internal static OrientationEnum Invoke(object target, int slot)
    {
        if (slot == Instance02)
            return ((FileEn)target).OrientationPrint;
        return slot == Instance01 ? ((Orientation)target).DestinationOrientation : ((Orientation)target).OriginalOrientation;
    }
}
