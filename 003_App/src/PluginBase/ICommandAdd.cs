using Entities;

namespace PluginBase
{
    /// <summary>
    /// A command that makes a new file for the list.
    /// </summary>
    public interface ICommandAdd : ICommand
    {
        /// <summary>The new file, made in the folder; null when it fails (see Error).</summary>
        FileEn Execute(string currentTempDir);
    }
}
