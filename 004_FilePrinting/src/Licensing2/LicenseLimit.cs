/*
 * Enumerates two license limit kinds, named for trial days and runtime minutes.
 */
namespace Licensing2
{
    internal enum LicenseLimit
    {
        Trial_Days,
        Runtime_Minutes
    }
}
