// Start-up hook that the program's classes call before they run: it has nothing to do beyond what its callers show.
namespace Bootstrap
{
    internal static class Initializer
    {
        internal static void kLjw4iIsCLsZtxc4lksN0j()
        {
        }
    }
}
