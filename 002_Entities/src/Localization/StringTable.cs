// Stand-in for the program's hidden string table: the texts are not decoded. Each lookup returns a
// placeholder built from the id, the same one for the same id.
namespace Localization
{
    internal static class StringTable
    {
        internal static void Initialize()
        {
        }

        internal static string GetString(int id)
        {
            return "#" + id;
        }
    }
}
