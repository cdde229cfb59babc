using System.Collections.Generic;
using Entities;

namespace PluginBase
{
    /// <summary>
    /// A command that changes the selected files in place, writing its results in the folder.
    /// </summary>
    public interface ICommandUpdate : ICommand
    {
        /// <summary>False when it fails (see Error).</summary>
        bool Execute(ref List<FileEn> files, string currentTempDir);
    }
}
