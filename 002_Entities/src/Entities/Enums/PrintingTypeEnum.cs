/*
 * Five page scaling modes numbered one to five, each with a Spanish Description label; zero, the
 * enum default, names none.
 */
using System.ComponentModel;

namespace Entities.Enums
{
    public enum PrintingTypeEnum
    {
        [Description("Ajustar")]
        Fit = 1,
        [Description("Tamaño Real")]
        RealSize = 2,
        [Description("Folleto")]
        Booklet = 3,
        [Description("Porcentaje")]
        Percent = 4,
        [Description("Zoom")]
        Zoom = 5
    }
}
