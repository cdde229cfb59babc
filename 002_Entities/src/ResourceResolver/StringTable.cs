// Stand-in for the hidden string table under the name that HardwareInfo uses: the texts are not
// decoded, each lookup returns the placeholder of Localization.StringTable.
namespace ResourceResolver
{
    internal static class StringTable
    {
        internal static void Initialize() => Localization.StringTable.Initialize();

        internal static string GetString(int id) => Localization.StringTable.GetString(id);
    }
}
