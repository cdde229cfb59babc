// Start-up hook that the program's classes call before they run: it has nothing to do beyond what its callers show.
namespace InitializationHost
{
    internal static class TypeInitializer
    {
        internal static void Initialize()
        {
        }

        internal static void Run()
        {
        }
    }
}
