// Start-up hook that the program's classes call before they run: it has nothing to do beyond what its callers show.
namespace Bootstrap2
{
    internal static class Startup
    {
        internal static void Initialize()
        {
        }

        internal static void ujyGiSVzQ1XCl()
        {
        }
    }
}
