/*
 * Exposes static entry points on LicenseStore that cast their object-typed arguments back to
 * concrete types and forward them to instance or static helpers. The nested ColorConverter builds
 * grouped identifier strings, turns colors into text and back, draws icons and screens license
 * keys. Each Format method runs one pipeline: a LicenseStore helper picked by the method produces
 * a source string from the four flags, two byte arrays are derived from it, and every byte is
 * written out as text. That text is then cut and split into five separated groups. ValidateKey
 * reads static block fields only after calling a helper that runs before the first of them is
 * checked.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace HardwareInfo
{
    internal sealed partial class LicenseStore
    {
        /// <summary>
        /// Each of the four Provide methods only forwards to one getter, so callers receive the
        /// getter's result typed as object and must cast it themselves.
        /// </summary>
        internal static object ProvideFirstValue()
        {
            return GetCachedPrimaryValue();
        }
        internal static object ProvideSecondValue()
        {
            return GetCachedSecondaryValue();
        }
        internal static object ProvideThirdValue()
        {
            return ReadWmiPropertyValue();
        }
        internal static object ProvideFourthValue()
        {
            return ReadWmiFallbackValue();
        }
        /// <summary>
        /// The parameters are cast directly, so an instance that is not a LicenseStore or a stream
        /// that is not a MemoryStream throws InvalidCastException. A null instance passes the cast
        /// and then fails with NullReferenceException at the member call.
        /// </summary>
        internal static object InvokeCacheRead(object instance, object stream, bool flag) => ((LicenseStore)instance).O8m0jLibDl((System.IO.MemoryStream)stream, flag);
        internal static object InvokeCacheWrite(object instance, object stream, bool flag) => ((LicenseStore)instance).TransformStream((System.IO.MemoryStream)stream, flag);
        /// <summary>
        /// The object parameter must hold a byte array; the result is whatever BytesToHex returns
        /// for it.
        /// </summary>
        internal static object DecryptBytes(object value)
        {
            return BytesToHex((byte[])value);
        }
        /// <summary>
        /// The argument order is instance, stream, data, flag, and it maps onto the callee's
        /// stream, bytes, flag order. InvokeDecodeBlock below has the same shape but forwards to
        /// EncryptStream.
        /// </summary>
        internal static object InvokeEncodeBlock(object instance, object stream, object data, bool flag) => ((LicenseStore)instance).YQt0LOKERV((System.IO.MemoryStream)stream, (byte[])data, flag);
        /// <summary>
        /// A value that is not a string throws on the cast, while null passes through to iAB0F4BCY3
        /// unchanged.
        /// </summary>
        internal static object ParseStringValue(object value)
        {
            return iAB0F4BCY3((string)value);
        }
        internal static object InvokeDecodeBlock(object instance, object stream, object data, bool flag) => ((LicenseStore)instance).EncryptStream((System.IO.MemoryStream)stream, (byte[])data, flag);
        /// <summary>
        /// The ColorConverter constructor makes this same string table call before its own startup
        /// step.
        /// </summary>
        internal static void InitializeResources()
        {
            ResourceResolver.StringTable.w65ov7siki();
        }
        internal partial class ColorConverter
        {
            internal static string StoredText;
            internal static bool FirstOption;
            internal static bool SecondOption;
            internal static bool ThirdOption;
            internal static bool FourthOption;
            /// <summary>
            /// ValidateKey compares the key's first group with this value, and a match rejects the
            /// key.
            /// </summary>
            private static string blockedFirstBlock;
            private static string blockedThirdBlock;
            /// <summary>
            /// ValidateKey looks up the key's second group in this list, and the key fails when the
            /// group is absent.
            /// </summary>
            private static System.Collections.ArrayList allowedSecondBlocks;
            private static System.Collections.ArrayList allowedFourthBlocks;
            private static bool isLoaded;
            internal static LicenseStore.ColorConverter Instance;
            /// <summary>
            /// Reads table entry 3254 through the same lookup that the Format methods use for their
            /// format and separator text.
            /// </summary>
            internal static string GetDefaultText() => (string)yCeCIZgQleXFHknM5dl(3254);
            /// <summary>
            /// Builds the identifier from the s5s0tl4PnB source string. The bytes from
            /// rYu18jgBpwfp0SGgm4g come first in the output text, followed by those from
            /// GBW0mQPIxL, so swapping the two loops would change every identifier produced.
            /// </summary>
            internal static string FormatPrimaryId(bool e, bool o, bool x, bool y)
            {
                string str;
                byte[] firstBytes, secondBytes;
                int a, i;
                string[] array;
                str = LicenseStore.s5s0tl4PnB(e, o, x, y);
                secondBytes = LicenseStore.GBW0mQPIxL(str);
                // This call runs after the first byte array is taken and before the second one is
                // derived from the same source string.
                VtNlLHgl1ftAuYX0wgh();
                firstBytes = (byte[])rYu18jgBpwfp0SGgm4g(str);
                str = "";
                // Each byte is formatted with table entry 2466 and appended to the running text,
                // one byte per pass.
                for (a = 0; a < firstBytes.Length; a++)
                {
                    str = StateHolder157.rcjsHlZec(str, ValueHolder.rcjsHlZec(ref firstBytes[a], (string)yCeCIZgQleXFHknM5dl(2466), ValueHolder.Value), StateHolder157.Primary);
                }

                for (i = 0; i < secondBytes.Length; i++)
                {
                    str = StateHolder157.rcjsHlZec(str, ValueHolder.rcjsHlZec(ref secondBytes[i], (string)yCeCIZgQleXFHknM5dl(2466), ValueHolder.Value), StateHolder157.Primary);
                }

                // The cut is called with start 0 and length 20, which covers the five groups taken
                // below.
                str = StateHolder35.rcjsHlZec(str, 0, 20, StateHolder35.Current);
                // The five groups start at 0, 4, 8, 12 and 16, each with length 4, and entry 448
                // sits between neighbours. Slots 0, 2, 4, 6 and 8 hold the groups and slots 1, 3,
                // 5 and 7 hold the four separators.
                array = new string[9];
                array[0] = StateHolder35.rcjsHlZec(str, 0, 4, StateHolder35.Current);
                array[1] = ResourceResolver.StringTable.L3hoFlcqP6(448);
                array[2] = StateHolder35.rcjsHlZec(str, 4, 4, StateHolder35.Current);
                array[3] = (string)yCeCIZgQleXFHknM5dl(448);
                array[4] = StateHolder35.rcjsHlZec(str, 8, 4, StateHolder35.Current);
                array[5] = (string)yCeCIZgQleXFHknM5dl(448);
                array[6] = StateHolder35.rcjsHlZec(str, 12, 4, StateHolder35.Current);
                array[7] = (string)yCeCIZgQleXFHknM5dl(448);
                array[8] = StateHolder35.rcjsHlZec(str, 16, 4, StateHolder35.Current);
                str = StateHolder46.rcjsHlZec(array, StateHolder46.Current);
                return str;
            }
            /// <summary>
            /// Follows the FormatPrimaryId pipeline, but the source string comes from Ex90yEv1fI
            /// and the second byte array from MJJjHmgFrJodMyqjYE8. The rYu18jgBpwfp0SGgm4g bytes
            /// are still written first.
            /// </summary>
            internal static string FormatSecondaryId(bool e, bool o, bool x, bool y)
            {
                string str;
                byte[] key, salt;
                int i;
                string[] array;
                int a;
                str = LicenseStore.Ex90yEv1fI(e, o, x, y);
                key = (byte[])MJJjHmgFrJodMyqjYE8(str);
                VtNlLHgl1ftAuYX0wgh();
                salt = (byte[])rYu18jgBpwfp0SGgm4g(str);
                str = "";
                for (i = 0; i < salt.Length; i++)
                {
                    str = StateHolder157.rcjsHlZec(str, ValueHolder.rcjsHlZec(ref salt[i], (string)yCeCIZgQleXFHknM5dl(2466), ValueHolder.Value), StateHolder157.Primary);
                }

                for (a = 0; a < key.Length; a++)
                {
                    str = StateHolder157.rcjsHlZec(str, ValueHolder.rcjsHlZec(ref key[a], (string)yCeCIZgQleXFHknM5dl(2466), ValueHolder.Value), StateHolder157.Primary);
                }

                str = StateHolder35.rcjsHlZec(str, 0, 20, StateHolder35.Current);
                array = new string[9];
                array[0] = StateHolder35.rcjsHlZec(str, 0, 4, StateHolder35.Current);
                array[1] = ResourceResolver.StringTable.L3hoFlcqP6(448);
                array[2] = StateHolder35.rcjsHlZec(str, 4, 4, StateHolder35.Current);
                array[3] = (string)yCeCIZgQleXFHknM5dl(448);
                array[4] = StateHolder35.rcjsHlZec(str, 8, 4, StateHolder35.Current);
                array[5] = ResourceResolver.StringTable.L3hoFlcqP6(448);
                array[6] = StateHolder35.rcjsHlZec(str, 12, 4, StateHolder35.Current);
                array[7] = ResourceResolver.StringTable.L3hoFlcqP6(448);
                array[8] = StateHolder35.rcjsHlZec(str, 16, 4, StateHolder35.Current);
                str = StateHolder46.rcjsHlZec(array, StateHolder46.Current);
                return str;
            }
            /// <summary>
            /// Follows the same pipeline with p020O9wk1j as the source. It keeps the salt-then-key
            /// byte order and the layout of five groups joined by entry 448.
            /// </summary>
            internal static string FormatTertiaryId(bool e, bool o, bool x, bool y)
            {
                string str;
                byte[] key, salt;
                int i, a;
                string[] array;
                str = LicenseStore.p020O9wk1j(e, o, x, y);
                key = (byte[])MJJjHmgFrJodMyqjYE8(str);
                VtNlLHgl1ftAuYX0wgh();
                salt = (byte[])rYu18jgBpwfp0SGgm4g(str);
                str = "";
                for (i = 0; i < salt.Length; i++)
                {
                    str = StateHolder157.rcjsHlZec(str, ValueHolder.rcjsHlZec(ref salt[i], ResourceResolver.StringTable.L3hoFlcqP6(2466), ValueHolder.Value), StateHolder157.Primary);
                }

                for (a = 0; a < key.Length; a++)
                {
                    str = StateHolder157.rcjsHlZec(str, ValueHolder.rcjsHlZec(ref key[a], (string)yCeCIZgQleXFHknM5dl(2466), ValueHolder.Value), StateHolder157.Primary);
                }

                str = StateHolder35.rcjsHlZec(str, 0, 20, StateHolder35.Current);
                array = new string[9];
                array[0] = StateHolder35.rcjsHlZec(str, 0, 4, StateHolder35.Current);
                array[1] = (string)yCeCIZgQleXFHknM5dl(448);
                array[2] = StateHolder35.rcjsHlZec(str, 4, 4, StateHolder35.Current);
                array[3] = (string)yCeCIZgQleXFHknM5dl(448);
                array[4] = StateHolder35.rcjsHlZec(str, 8, 4, StateHolder35.Current);
                array[5] = (string)yCeCIZgQleXFHknM5dl(448);
                array[6] = StateHolder35.rcjsHlZec(str, 12, 4, StateHolder35.Current);
                array[7] = (string)yCeCIZgQleXFHknM5dl(448);
                array[8] = StateHolder35.rcjsHlZec(str, 16, 4, StateHolder35.Current);
                str = StateHolder46.rcjsHlZec(array, StateHolder46.Current);
                return str;
            }
            /// <summary>
            /// These one-line methods pass the four flags straight through, in the same order, to
            /// their helpers.
            /// </summary>
            internal static string ReadIdVariantA(bool e, bool o, bool x, bool y) => (string)S5Qor5gmLTAPmSSkJmK(e, o, x, y);
            internal static string ReadIdVariantB(bool e, bool o, bool x, bool y) => (string)sLS5OVge0Jjn30xgdCO(e, o, x, y);
            internal static string DecodeConfig(bool e, bool o, bool x, bool y) => LicenseStore.DecodeConfigString(e, o, x, y);
            internal static string ReadIdVariantC(bool e, bool o, bool x, bool y) => (string)DRCr8tgWiYi2sJ5Vcnp(e, o, x, y);
            /// <summary>
            /// The constructor is private, so instances come only from code inside the class. It
            /// initializes the string table before running the component startup step.
            /// </summary>
            private ColorConverter()
            {
                ResourceResolver.StringTable.w65ov7siki();
                AppStartup.ComponentInitializer.L3nag4Rzy6XZ7();
            }
            /// <summary>
            /// Reads three bytes from the color through three selectors, formats each with table
            /// entry 3230 and joins the three pieces in red, green, blue order.
            /// </summary>
            public static string ColorToString(System.Drawing.Color color)
            {
                byte red = StateHolder169.rcjsHlZec(ref color, StateHolder169.Primary);
                string redText = ValueHolder.rcjsHlZec(ref red, (string)yCeCIZgQleXFHknM5dl(3230), ValueHolder.Value);
                byte green = StateHolder169.rcjsHlZec(ref color, StateHolder169.Secondary);
                string greenText = ValueHolder.rcjsHlZec(ref green, ResourceResolver.StringTable.L3hoFlcqP6(3230), ValueHolder.Value);
                byte blue = StateHolder169.rcjsHlZec(ref color, StateHolder169.Tertiary);
                return StateHolder102.rcjsHlZec(redText, greenText, ValueHolder.rcjsHlZec(ref blue, (string)yCeCIZgQleXFHknM5dl(3230), ValueHolder.Value), StateHolder102.Current);
            }
            /// <summary>
            /// Reads three pieces at offsets 0, 3 and 6, each with length 3, converts each one and
            /// combines the three results into a color. Text too short for those offsets fails
            /// inside the slicing helper.
            /// </summary>
            public static System.Drawing.Color StringToColor(string text)
            {
                return StateHolder53.rcjsHlZec(StateHolder137.rcjsHlZec(StateHolder35.rcjsHlZec(text, 0, 3, StateHolder35.Current), StateHolder137.Current), StateHolder137.rcjsHlZec(StateHolder35.rcjsHlZec(text, 3, 3, StateHolder35.Current), StateHolder137.Current), StateHolder137.rcjsHlZec(StateHolder35.rcjsHlZec(text, 6, 3, StateHolder35.Current), StateHolder137.Current), StateHolder53.Current);
            }
            /// <summary>
            /// Passes the icon with coordinates 0, 0.
            /// </summary>
            public static void DrawIcon(System.Drawing.Icon icon, System.Drawing.Graphics graphics)
            {
                StateHolder113.rcjsHlZec(graphics, icon, 0, 0, StateHolder113.Current);
            }
            /// <summary>
            /// Each flag enables one test on a four-character group; all flags false accepts any
            /// key that passes the null and length checks.
            /// </summary>
            internal static bool ValidateKey(string key, bool checkFirst, bool checkSecond, bool checkThird, bool checkFourth)
            {
                string normalized;

                // A null key is rejected before any normalizing call can run on it.
                if (key == null) return false;

                // Every occurrence of separator entry 448 is replaced with an empty string between
                // two InstanceRegistry transforms. This lets grouped and ungrouped forms of a key
                // reach the same checks.
                normalized = InstanceRegistry.rcjsHlZec(StateHolder56.rcjsHlZec(InstanceRegistry.rcjsHlZec(key, InstanceRegistry.Retired), (string)yCeCIZgQleXFHknM5dl(448), "", StateHolder56.Primary), InstanceRegistry.H0afngrXyC);

                // The last group checked starts at 12 and has length 4, ending at 16, so this
                // minimum keeps all four group reads in range.
                if (StateHolder134.rcjsHlZec(normalized, StateHolder134.Slot03) < 16) return false;

                // This call runs before any block field is read, and the checks below depend on
                // it.
                bnyv2wg2VIrGkqCGYn6();

                // Groups 1 and 3 are tested against single blocked values, so a match returns
                // false.
                if (checkFirst && StateHolder116.rcjsHlZec(StateHolder35.rcjsHlZec(normalized, 0, 4, StateHolder35.Current), blockedFirstBlock, StateHolder116.Primary)) return false;

                // Groups 2 and 4 are tested against lists, so a miss returns false. For example,
                // when checkSecond is true and the group at offset 4 is not in
                // allowedSecondBlocks, the key is rejected.
                if (checkSecond && !StateHolder167.rcjsHlZec(allowedSecondBlocks, StateHolder35.rcjsHlZec(normalized, 4, 4, StateHolder35.Current), StateHolder167.Secondary)) return false;

                if (checkThird && StateHolder116.rcjsHlZec(StateHolder35.rcjsHlZec(normalized, 8, 4, StateHolder35.Current), blockedThirdBlock, StateHolder116.Primary)) return false;

                if (checkFourth && !StateHolder167.rcjsHlZec(allowedFourthBlocks, StateHolder35.rcjsHlZec(normalized, 12, 4, StateHolder35.Current), StateHolder167.Secondary)) return false;

                return true;
            }
        }
    }
}
