/*
 * Carries a landscape flag for forced printer settings, off by default.
 */
namespace Entities {
    internal class ForcedAttributes {
        internal bool Landscape { get; set; } = false;
    }
}
