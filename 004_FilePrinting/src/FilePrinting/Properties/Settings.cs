using System.Configuration;

namespace FilePrinting.Properties
{
    /// <summary>
    /// The main window's settings: the folder of a file repository, put before the files' paths.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        internal static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string repositoryName
        {
            get => (string)this[nameof(repositoryName)];
            set => this[nameof(repositoryName)] = value;
        }
    }
}
