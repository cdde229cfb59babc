// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using Entities;
using Entities.Configuration;

internal static class ColumnHelper
{
    internal const int SettingGetter = 1, FileGetter = 2, Column1 = 3, Column2 = 4, OriginalPortrait = 5, PrintState = 6, Instance = 0;

    /// <summary>
    /// SettingGetter: the printing setting has errors; on a file: FileGetter, Column1 and PrintState whether it
    /// prints, Column2 whether in colour, OriginalPortrait whether its pages were portrait.
    /// </summary>
    internal static bool Invoke(object target, int slot)
    {
        if (slot == SettingGetter)
            return ((PrintingSetting)target).HasErrors;
        FileEn file = (FileEn)target;
        return slot == Column2 ? file.Color : slot == OriginalPortrait ? file.IsOriginalPortrait : file.Print;
    }

}
