// Start-up hook that the program's classes call before they run: it has nothing to do beyond what its callers show.
namespace ModuleInitializer
{
    internal static class Defaults
    {
        internal static void Apply()
        {
        }
    }
}
