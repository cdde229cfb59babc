/*
 * Lists the kinds of limit a license can set.
 */
namespace App.Licensing.Models
{
    internal enum LicenseLimit
    {
        /// <summary>
        /// Implicitly 0, so an unset LicenseLimit equals this member.
        /// </summary>
        Trial_Days,
        Runtime_Minutes
    }
}
