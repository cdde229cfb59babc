/*
 * Printer kinds numbered from one, each labelled by a Description attribute.
 */
using System.ComponentModel;

namespace Entities.Enums
{
    public enum PrinterTypeEnum
    {
        [Description("Color")]
        Color = 1,
        [Description("B/N")]
        BN = 2
    }
}
