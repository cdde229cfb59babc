/*
 * Orientation values whose Description attributes label Portrait as Vertical and Landscape as
 * Horizontal.
 */
using System.ComponentModel;

namespace Entities.Enums
{
    public enum OrientationEnum
    {
        [Description("Vertical")]
        Portrait = 1,
        [Description("Horizontal")]
        Landscape = 2

    }
}
