// Stand-in for a hidden-string lookup under another name: returns Localization.StringTable's placeholder.
internal static class Idiomas
{
    internal static string getTranslation(int id) => Localization.StringTable.GetString(id);
}
