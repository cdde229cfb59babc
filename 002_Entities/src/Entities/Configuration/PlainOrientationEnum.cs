/*
 * Two page orientations numbered from one, so zero names neither.
 */
namespace Entities.Configuration
{
    public enum PlainOrientationEnum
    {
        Vertical = 1,
        Horizontal = 2
    }
}
