using System.Collections.Generic;
using Entities;

namespace PluginBase
{
    /// <summary>
    /// A command that replaces the selected files by the files it makes in the folder.
    /// </summary>
    public interface ICommandReplace : ICommand
    {
        /// <summary>The files that take the place of the selected ones; null when it fails (see Error).</summary>
        List<FileEn> Execute(List<FileEn> files, string currentTempDir);
    }
}
