using System.Configuration;

namespace MiriVio.Properties
{
    /// <summary>
    /// The user's settings: the EULA answer, read back at the next start.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        internal static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string EULA
        {
            get => (string)this[nameof(EULA)];
            set => this[nameof(EULA)] = value;
        }
    }
}
