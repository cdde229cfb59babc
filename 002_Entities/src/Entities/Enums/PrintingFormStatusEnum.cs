/*
 * Print form states numbered from one, so zero matches no state.
 */
namespace Entities.Enums
{
    public enum PrintingFormStatusEnum
    {
        None = 1,
        Printing = 2,
        Paused = 3,
        Cancelled = 4

    }
}
