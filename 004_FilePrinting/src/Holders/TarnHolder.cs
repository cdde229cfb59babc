// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Collections.Generic;
using Entities;

internal static class TarnHolder
{
    internal const int Instance = 0;

    internal static void Invoke(JobEn job, List<FileEn> files, int slot) => job.Files = files;
}
