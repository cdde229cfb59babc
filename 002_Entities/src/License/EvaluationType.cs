/*
 * Internal evaluation kinds numbered from zero, so an unset value means Trial_Days.
 */
namespace License
{
    internal enum EvaluationType
    {
        Trial_Days = 0,
        Runtime_Minutes = 1
    }
}
