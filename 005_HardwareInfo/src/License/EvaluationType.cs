/*
 * Lists two ways an evaluation limit is measured: trial days or runtime minutes.
 */
using Microsoft.Win32;
using System.Security.Principal;
using System.Management;
using System.Windows.Forms;
namespace License
{
    internal enum EvaluationType
    {
        /// <summary>
        /// Value zero, so an unset EvaluationType defaults to this member.
        /// </summary>
        Trial_Days,
        Runtime_Minutes,
    }
}
