// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder020
{
    internal const int Instance = 0;

    internal static Entities.Enums.PrintingTypeEnum Invoke(Entities.FileEn file, int slot) => file.PrintingType;
}
