// Start-up hook that the program's classes call before they run: it has nothing to do beyond what its callers show.
namespace AppStartup
{
    internal static class ComponentInitializer
    {
        internal static void Initialize()
        {
        }
    }
}
