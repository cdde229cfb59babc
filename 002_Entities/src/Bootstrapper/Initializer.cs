// Start-up hook that the program's classes call before they run: it has nothing to do beyond what its callers show.
namespace Bootstrapper
{
    internal static class Initializer
    {
        internal static void Initialize()
        {
        }

        internal static void Run()
        {
        }

        internal static void k998bJqzh5uKx()
        {
        }
    }
}
