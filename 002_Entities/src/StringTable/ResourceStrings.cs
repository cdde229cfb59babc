// Stand-in for the hidden string table under the name that FileOperations and App.Licensing use:
// the texts are not decoded, each lookup returns the placeholder of Localization.StringTable.
namespace StringTable
{
    internal static class ResourceStrings
    {
        internal static void Initialize() => Localization.StringTable.Initialize();

        internal static string GetString(int id) => Localization.StringTable.GetString(id);
    }
}
