using System.Collections;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// The machine keys a licence can be bound to: each is built from the hardware values
        /// that the licence's four factor flags select.
        /// </summary>
        internal partial class ColorConverter
        {
            private static string CachedXml;
            private static bool CacheEnabled;
            private static bool IsEnabled;
            private static bool IsInitialized;
            private static bool IsDebugMode;
            private static string pendingText;
            private static string lastError;
            private static ArrayList allowedEntries;
            private static ArrayList SaPyTPjoma;
            private static bool IsClosed;
            private static ColorConverter ActiveInstance;

            private static void gJcxJLgMKK() => Bootstrap.RuntimeSetup.Initialize();

            /// <summary>
            /// A machine key in the form LoadKeyXml gives: the first 20 hex digits of the text's
            /// CRC-32 and SHA-256, in five groups.
            /// </summary>
            private static string FormatKey(string text)
            {
                byte[] hashBytes = CryptoDispatcher.ComputeHashBytes(text);
                ResetProvider();
                byte[] crcBytes = (byte[])UnprotectData(text);
                string digits = "";
                foreach (byte b in crcBytes)
                    digits += b.ToString("X2");
                foreach (byte b in hashBytes)
                    digits += b.ToString("X2");
                string separator = (string)GetResourceString(882);
                return string.Join(separator, digits.Substring(0, 4), digits.Substring(4, 4), digits.Substring(8, 4), digits.Substring(12, 4), digits.Substring(16, 4));
            }

            internal static string BuildPrimaryToken(bool first, bool second, bool third, bool fourth) => FormatKey((string)InvokeTransform(first, second, third, fourth));

            internal static string BuildSecondaryToken(bool first, bool second, bool third, bool fourth) => FormatKey((string)InvokeSignature(first, second, third, fourth));

            internal static string BuildTertiaryToken(bool first, bool second, bool third, bool fourth) => FormatKey((string)InvokeVerify(first, second, third, fourth));

            internal static string ReadPrimaryToken(bool first, bool second, bool third, bool fourth) => (string)InvokeWrap(first, second, third, fourth);

            internal static string ReadSecondaryToken(bool first, bool second, bool third, bool fourth) => (string)InvokeUnwrap(first, second, third, fourth);

            internal static string ReadTertiaryToken(bool first, bool second, bool third, bool fourth) => (string)InvokeHash(first, second, third, fourth);

            internal static string ReadQuaternaryToken(bool first, bool second, bool third, bool fourth) => (string)InvokeMac(first, second, third, fourth);

            /// <summary>
            /// The key of all the extended hardware values, or the LookupString(2494) text when
            /// this computer gives none of them.
            /// </summary>
            internal static string ReadLabel()
            {
                string text = CryptoDispatcher.BuildExtendedDescription(true, true, true, true);
                return text.Trim((string.Concat(GetResourceString(882)) + " ").ToCharArray()).Length == 0
                    ? AlgorithmProvider.Base64Codec.LookupString(2494)
                    : FormatKey(text);
            }

            /// <summary>
            /// True when the key is one of the three machine keys of these flags, whatever its
            /// case and surrounding blanks.
            /// </summary>
            internal static bool ValidateToken(string key, bool first, bool second, bool third, bool fourth)
            {
                string wanted = key.Trim().ToUpperInvariant();
                return wanted.Length > 0
                    && (wanted == BuildPrimaryToken(first, second, third, fourth)
                        || wanted == BuildSecondaryToken(first, second, third, fourth)
                        || wanted == BuildTertiaryToken(first, second, third, fourth));
            }
        }
    }
}
