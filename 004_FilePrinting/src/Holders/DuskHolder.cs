// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections.Generic;
using Entities.Configuration;

internal static class DuskHolder
{
    internal const int Slot1 = 1, Slot2 = 2, Slot3 = 3, Slot4 = 4, Slot5 = 5, Slot6 = 6, Slot7 = 7;

    /// <summary>
    /// The files configuration's extensions: Word (1), PowerPoint (2), Publisher (3), image (4), text (5), every one
    /// read (6), ignored (7).
    /// </summary>
    internal static List<string> Invoke(FilesConfig files, int slot)
    {
        switch (slot)
        {
            case Slot1: return files.WordExtensions;
            case Slot2: return files.PowerPointExtensions;
            case Slot3: return files.PublisherExtensions;
            case Slot4: return files.ImageExtensions;
            case Slot5: return files.TxtExtensions;
            case Slot6: return files.AllExtensions;
            default: return files.IgnoredExtensions;
        }
    }

}
