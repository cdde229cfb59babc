// Stand-in for the program's hidden message resources: the texts are not decoded. Each one is a
// placeholder built from its name.
namespace Static.Resources
{
    internal static class Messages
    {
        internal static string Caption => "#Caption";
    }
}
