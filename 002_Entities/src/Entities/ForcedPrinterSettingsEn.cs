/*
 * Bundles a forced-settings switch, a native handle and attributes, which default to a fresh
 * instance.
 */
namespace Entities {
    internal class ForcedPrinterSettingsEn {

        internal bool ForcedSettings { get; set; } = false;
        internal System.IntPtr Handle { get; set; }
        internal ForcedAttributes Attributes { get; set; } = new ForcedAttributes();
    }
}
