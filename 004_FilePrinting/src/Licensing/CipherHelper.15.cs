using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace Licensing {
    internal sealed partial class CipherHelper {

        internal static object ReadEntry(object instance, object stream, bool flag) => ((CipherHelper)instance).DecryptStream((System.IO.MemoryStream)stream, flag);

        internal static object ReadEntryBlock(object instance, object stream, bool flag) => ((CipherHelper)instance).TransformMemoryStream((System.IO.MemoryStream)stream, flag);

        internal static object DecryptBlock(object instance, object stream, object key, bool flag) => ((CipherHelper)instance).EncryptToBytes((System.IO.MemoryStream)stream, (byte[])key, flag);

        internal static object EncryptBlock(object instance, object stream, object key, bool flag) => ((CipherHelper)instance).EncryptWithKey((System.IO.MemoryStream)stream, (byte[])key, flag);

        internal partial class ColorConverter {
            internal static object CachedHandle;

            internal static bool IsReady;

            internal static bool IsInitialized;

            internal static bool IsEnabled;

            internal static bool IsDisposed;

            private static object keyPrefix;

            private static object keyBuffer;

            private static object lookupTable;

            private static object cachedItems;

            private static bool hasError;

            private static object currentState;

            internal static string GetVersionString() => (string)LookupString(26470);

            internal static string BuildDescriptor(bool option1, bool option2, bool option3, bool option4) {
                string text = CipherHelper.BuildDisplayName(option1, option2, option3, option4);
                byte[] hash = CipherHelper.ComputeSha256(text);
                Flush();
                byte[] raw = (byte[])ToByteArray(text);
                text = "";
                for (int p = 0; p < raw.Length; p++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref raw[p], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                for (int n = 0; n < hash.Length; n++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref hash[n], (string)LookupString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                text = SingletonHolder059.Invoke(text, 0, 20, SingletonHolder059.Instance);
                string[] parts = new string[9];
                parts[0] = SingletonHolder059.Invoke(text, 0, 4, SingletonHolder059.Instance);
                parts[1] = (string)LookupString(8392);
                parts[2] = SingletonHolder059.Invoke(text, 4, 4, SingletonHolder059.Instance);
                parts[3] = (string)LookupString(8392);
                parts[4] = SingletonHolder059.Invoke(text, 8, 4, SingletonHolder059.Instance);
                parts[5] = (string)LookupString(8392);
                parts[6] = SingletonHolder059.Invoke(text, 12, 4, SingletonHolder059.Instance);
                parts[7] = (string)LookupString(8392);
                parts[8] = SingletonHolder059.Invoke(text, 16, 4, SingletonHolder059.Instance);
                return ArrayJoiner.Invoke(parts, ArrayJoiner.Instance);
            }

            internal static string BuildManifest(bool option1, bool option2, bool option3, bool option4) {
                string text = (string)BuildFlagsObject(option1, option2, option3, option4);
                byte[] converted = (byte[])ConvertToBytes(text);
                CipherHelper.RuntimeHelper.Initialize();
                byte[] raw = CipherHelper.RuntimeHelper.GetBytes(text);
                text = "";
                for (int l = 0; l < raw.Length; l++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref raw[l], (string)LookupString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                for (int n = 0; n < converted.Length; n++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref converted[n], (string)LookupString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                text = SingletonHolder059.Invoke(text, 0, 20, SingletonHolder059.Instance);
                string[] parts = new string[9];
                parts[0] = SingletonHolder059.Invoke(text, 0, 4, SingletonHolder059.Instance);
                parts[1] = (string)LookupString(8392);
                parts[2] = SingletonHolder059.Invoke(text, 4, 4, SingletonHolder059.Instance);
                parts[3] = (string)LookupString(8392);
                parts[4] = SingletonHolder059.Invoke(text, 8, 4, SingletonHolder059.Instance);
                parts[5] = Localization.StringTable.GetString(8392);
                parts[6] = SingletonHolder059.Invoke(text, 12, 4, SingletonHolder059.Instance);
                parts[7] = Localization.StringTable.GetString(8392);
                parts[8] = SingletonHolder059.Invoke(text, 16, 4, SingletonHolder059.Instance);
                return ArrayJoiner.Invoke(parts, ArrayJoiner.Instance);
            }

            internal static string BuildSignature(bool option1, bool option2, bool option3, bool option4) {
                string text = (string)BuildStateObject(option1, option2, option3, option4);
                byte[] converted = (byte[])ConvertToBytes(text);
                CipherHelper.RuntimeHelper.Initialize();
                byte[] raw = CipherHelper.RuntimeHelper.GetBytes(text);
                text = "";
                for (int l = 0; l < raw.Length; l++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref raw[l], (string)LookupString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                for (int p = 0; p < converted.Length; p++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref converted[p], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                text = SingletonHolder059.Invoke(text, 0, 20, SingletonHolder059.Instance);
                string[] parts = new string[9];
                parts[0] = SingletonHolder059.Invoke(text, 0, 4, SingletonHolder059.Instance);
                parts[1] = (string)LookupString(8392);
                parts[2] = SingletonHolder059.Invoke(text, 4, 4, SingletonHolder059.Instance);
                parts[3] = (string)LookupString(8392);
                parts[4] = SingletonHolder059.Invoke(text, 8, 4, SingletonHolder059.Instance);
                parts[5] = (string)LookupString(8392);
                parts[6] = SingletonHolder059.Invoke(text, 12, 4, SingletonHolder059.Instance);
                parts[7] = (string)LookupString(8392);
                parts[8] = SingletonHolder059.Invoke(text, 16, 4, SingletonHolder059.Instance);
                return ArrayJoiner.Invoke(parts, ArrayJoiner.Instance);
            }

            internal static string LoadPrimary(bool option1, bool option2, bool option3, bool option4) => (string)BuildKeyBlob(option1, option2, option3, option4);

            internal static string LoadSecondary(bool option1, bool option2, bool option3, bool option4) => (string)BuildRawKey(option1, option2, option3, option4);

            internal static string LoadTertiary(bool option1, bool option2, bool option3, bool option4) => (string)BuildCipherState(option1, option2, option3, option4);

            internal static string LoadQuaternary(bool option1, bool option2, bool option3, bool option4) => CipherHelper.BuildFallbackPayload(option1, option2, option3, option4);

            private ColorConverter() {
                InitializeRuntime();
                InitializeSecurity();
            }

            public static string ColorToHex(System.Drawing.Color color) {
                byte red = SingletonHolder103.Invoke(ref color, SingletonHolder103.Instance01);
                string redText = ArrayElementAccess.Invoke(ref red, (string)LookupString(26446), ArrayElementAccess.Instance);
                byte green = SingletonHolder103.Invoke(ref color, SingletonHolder103.Instance02);
                string greenText = ArrayElementAccess.Invoke(ref green, (string)LookupString(26446), ArrayElementAccess.Instance);
                byte blue = SingletonHolder103.Invoke(ref color, SingletonHolder103.Instance03);
                return XylemHolder.Invoke(redText, greenText, ArrayElementAccess.Invoke(ref blue, (string)LookupString(26446), ArrayElementAccess.Instance), XylemHolder.Instance);
            }

            public static System.Drawing.Color HexToColor(object value) => ColorFactory.Invoke(StoneHolder.Invoke(SingletonHolder059.Invoke(value, 0, 3, SingletonHolder059.Instance), StoneHolder.Instance), StoneHolder.Invoke(SingletonHolder059.Invoke(value, 3, 3, SingletonHolder059.Instance), StoneHolder.Instance), StoneHolder.Invoke(SingletonHolder059.Invoke(value, 6, 3, SingletonHolder059.Instance), StoneHolder.Instance), ColorFactory.Instance);

            public static void DrawIcon(object icon, object graphics) {
                PrinterHolder.Invoke(graphics, (System.Drawing.Icon)icon, 0, 0, PrinterHolder.Printer);
            }

            internal static bool ValidateKey(object key, bool checkFirst, bool checkSecond, bool checkThird, bool checkFourth) {
                if (key == null) {
                    return false;
                }

                string normalized = ValueConverter.Invoke(SingletonHolder094.Invoke(BeechHolder.Invoke(key, BeechHolder.Slot16), (string)LookupString(8392), "", SingletonHolder094.Instance01), ValueConverter.Instance);
                if (ServiceRegistry.Invoke(normalized, ServiceRegistry.MetricsService) < 16) {
                    return false;
                }

                ResetState();
                if (checkFirst && JuniperHolder.Invoke(SingletonHolder059.Invoke(normalized, 0, 4, SingletonHolder059.Instance), (string)keyPrefix, JuniperHolder.Primary)) {
                    return false;
                }

                if (checkSecond && !StringChecker.Invoke(lookupTable, SingletonHolder059.Invoke(normalized, 4, 4, SingletonHolder059.Instance), StringChecker.Instance)) {
                    return false;
                }

                if (checkThird && JuniperHolder.Invoke(SingletonHolder059.Invoke(normalized, 8, 4, SingletonHolder059.Instance), (string)keyBuffer, JuniperHolder.Primary)) {
                    return false;
                }

                if (checkFourth && !StringChecker.Invoke(cachedItems, SingletonHolder059.Invoke(normalized, 12, 4, SingletonHolder059.Instance), StringChecker.Instance)) {
                    return false;
                }

                return true;
            }
        }
    }
}
