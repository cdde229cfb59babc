// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities.Configuration;

internal static class SingletonHolder037
{
    internal const int Instance11 = 11, Instance12 = 12, Instance13 = 13, Instance14 = 14, Instance15 = 15, Instance19 = 19, Instance20 = 20;

    /// <summary>Sets the GeneralConfig option of the slot (11 to 15: the options in declaration order).</summary>
    internal static void SetOption(object target, bool value, int slot)
    {
        GeneralConfig config = (GeneralConfig)target;
        switch (slot)
        {
            case Instance11: config.CheckDiffOrientations = value; break;
            case Instance12: config.ExcludeHiddenFiles = value; break;
            case Instance13: config.CheckPlainFiles = value; break;
            case Instance14: config.FitImages = value; break;
            default: config.CheckUSB = value; break;
        }
    }

    /// <summary>Marks the file printed (Instance19) or printing (Instance20).</summary>
    internal static void Invoke(Entities.FileEn file, bool value, int slot)
    {
        if (slot == Instance19)
            file.Printed = value;
        else
            file.Printing = value;
    }
}
