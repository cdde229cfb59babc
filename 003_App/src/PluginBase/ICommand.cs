namespace PluginBase
{
    /// <summary>
    /// A command that the main window lists in its plug-in menus.
    /// </summary>
    public interface ICommand
    {
        /// <summary>The text of the command's menu item.</summary>
        string MenuName { get; }

        /// <summary>What went wrong when Execute failed.</summary>
        string Error { get; set; }
    }
}
