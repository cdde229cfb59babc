// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class BaseKeyHolder
{
    internal const int Instance = 0;

    /// <summary>The application settings.</summary>
    internal static System.Configuration.ApplicationSettingsBase Invoke(int slot) => MiriVio.Properties.Settings.Default;
}
