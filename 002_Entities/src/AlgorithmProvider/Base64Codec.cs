// Stand-in for a hidden-string lookup under another name: returns Localization.StringTable's placeholder.
namespace AlgorithmProvider
{
    internal static partial class Base64Codec
    {
        internal static void w65ov7siki() => Localization.StringTable.Initialize();

        internal static string Decode(int id) => Localization.StringTable.GetString(id);

        internal static string L3hoFlcqP6(int id) => Localization.StringTable.GetString(id);

        internal static string LookupString(int id) => Localization.StringTable.GetString(id);
    }
}
