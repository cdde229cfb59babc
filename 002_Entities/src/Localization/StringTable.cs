// Stand-in for the program's hidden string table: the texts are not decoded. Each lookup returns a
// placeholder built from the id, the same one for the same id.
namespace Localization
{
    internal static class StringTable
    {
        internal static void Initialize()
        {
        }

        internal static void FIhqKk7tvL() => Initialize();

        internal static string GetString(int id)
        {
            return "#" + id;
        }

        internal static string Get(int id) => GetString(id);

        internal static string Lookup(int id) => GetString(id);

        internal static string hlkq7NtrdK(int id) => GetString(id);
    }
}
