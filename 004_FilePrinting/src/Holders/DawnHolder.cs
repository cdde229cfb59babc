// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Configuration;

internal static class DawnHolder
{
    internal const int Instance = 0;

    /// <summary>The setting of that name, or the default when it holds nothing.</summary>
    internal static object Invoke(ApplicationSettingsBase settings, string name, object defaultValue, int slot) => settings[name] ?? defaultValue;
}
