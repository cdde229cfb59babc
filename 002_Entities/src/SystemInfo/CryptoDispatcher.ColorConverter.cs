namespace SystemInfo {
    internal sealed partial class CryptoDispatcher {
        internal partial class ColorConverter {
            internal static string CachedXml;

            internal static bool CacheEnabled;

            internal static bool IsInitialized;

            internal static bool IsEnabled;

            internal static bool IsDebugMode;

            private static string pendingText;

            private static string lastError;

            private static object allowedEntries;

            private static object SaPyTPjoma;

            private static bool IsClosed;

            private static ColorConverter ActiveInstance;

            internal static string ReadLabel() => (string)GetResourceString(26470);

            public static System.Drawing.Color HexToColor(object value) => ColorFactory.Invoke(StoneHolder.Invoke(SingletonHolder059.Invoke(value, 0, 3, SingletonHolder059.Instance), StoneHolder.Instance), StoneHolder.Invoke(SingletonHolder059.Invoke(value, 3, 3, SingletonHolder059.Instance), StoneHolder.Instance), StoneHolder.Invoke(SingletonHolder059.Invoke(value, 6, 3, SingletonHolder059.Instance), StoneHolder.Instance), ColorFactory.Instance);

            internal static string BuildPrimaryToken(bool option1, bool option2, bool option3, bool option4) {
                string text = CryptoDispatcher.BuildFullDescription(option1, option2, option3, option4);
                byte[] hash = CryptoDispatcher.ComputeHashBytes(text);
                ResetProvider();
                byte[] raw = (byte[])UnprotectData(text);
                text = "";
                for (int p = 0; p < raw.Length; p++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref raw[p], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                for (int n = 0; n < hash.Length; n++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref hash[n], (string)GetResourceString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                text = SingletonHolder059.Invoke(text, 0, 20, SingletonHolder059.Instance);
                string[] parts = new string[9];
                parts[0] = SingletonHolder059.Invoke(text, 0, 4, SingletonHolder059.Instance);
                parts[1] = (string)GetResourceString(8392);
                parts[2] = SingletonHolder059.Invoke(text, 4, 4, SingletonHolder059.Instance);
                parts[3] = (string)GetResourceString(8392);
                parts[4] = SingletonHolder059.Invoke(text, 8, 4, SingletonHolder059.Instance);
                parts[5] = (string)GetResourceString(8392);
                parts[6] = SingletonHolder059.Invoke(text, 12, 4, SingletonHolder059.Instance);
                parts[7] = (string)GetResourceString(8392);
                parts[8] = SingletonHolder059.Invoke(text, 16, 4, SingletonHolder059.Instance);
                return ArrayJoiner.Invoke(parts, ArrayJoiner.Instance);
            }

            internal static string BuildSecondaryToken(bool option1, bool option2, bool option3, bool option4) {
                string text = (string)InvokeSignature(option1, option2, option3, option4);
                byte[] converted = (byte[])ConvertStringToBytes(text);
                ResetProvider();
                byte[] raw = (byte[])UnprotectData(text);
                text = "";
                for (int l = 0; l < raw.Length; l++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref raw[l], (string)GetResourceString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                for (int n = 0; n < converted.Length; n++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref converted[n], (string)GetResourceString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                text = SingletonHolder059.Invoke(text, 0, 20, SingletonHolder059.Instance);
                string[] parts = new string[9];
                parts[0] = SingletonHolder059.Invoke(text, 0, 4, SingletonHolder059.Instance);
                parts[1] = (string)GetResourceString(8392);
                parts[2] = SingletonHolder059.Invoke(text, 4, 4, SingletonHolder059.Instance);
                parts[3] = (string)GetResourceString(8392);
                parts[4] = SingletonHolder059.Invoke(text, 8, 4, SingletonHolder059.Instance);
                parts[5] = Localization.StringTable.GetString(8392);
                parts[6] = SingletonHolder059.Invoke(text, 12, 4, SingletonHolder059.Instance);
                parts[7] = Localization.StringTable.GetString(8392);
                parts[8] = SingletonHolder059.Invoke(text, 16, 4, SingletonHolder059.Instance);
                return ArrayJoiner.Invoke(parts, ArrayJoiner.Instance);
            }

            internal static string BuildTertiaryToken(bool option1, bool option2, bool option3, bool option4) {
                string text = (string)InvokeVerify(option1, option2, option3, option4);
                byte[] converted = (byte[])ConvertStringToBytes(text);
                ResetProvider();
                byte[] raw = (byte[])UnprotectData(text);
                text = "";
                for (int l = 0; l < raw.Length; l++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref raw[l], (string)GetResourceString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                for (int p = 0; p < converted.Length; p++) {
                    text = global::StringJoiner.Invoke(text, ArrayElementAccess.Invoke(ref converted[p], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), global::StringJoiner.Instance);
                }

                text = SingletonHolder059.Invoke(text, 0, 20, SingletonHolder059.Instance);
                string[] parts = new string[9];
                parts[0] = SingletonHolder059.Invoke(text, 0, 4, SingletonHolder059.Instance);
                parts[1] = (string)GetResourceString(8392);
                parts[2] = SingletonHolder059.Invoke(text, 4, 4, SingletonHolder059.Instance);
                parts[3] = (string)GetResourceString(8392);
                parts[4] = SingletonHolder059.Invoke(text, 8, 4, SingletonHolder059.Instance);
                parts[5] = (string)GetResourceString(8392);
                parts[6] = SingletonHolder059.Invoke(text, 12, 4, SingletonHolder059.Instance);
                parts[7] = (string)GetResourceString(8392);
                parts[8] = SingletonHolder059.Invoke(text, 16, 4, SingletonHolder059.Instance);
                return ArrayJoiner.Invoke(parts, ArrayJoiner.Instance);
            }

            internal static string ReadPrimaryToken(bool option1, bool option2, bool option3, bool option4) => (string)InvokeWrap(option1, option2, option3, option4);

            internal static string ReadSecondaryToken(bool option1, bool option2, bool option3, bool option4) => (string)InvokeUnwrap(option1, option2, option3, option4);

            internal static string ReadTertiaryToken(bool option1, bool option2, bool option3, bool option4) => (string)InvokeHash(option1, option2, option3, option4);

            internal static string ReadQuaternaryToken(bool option1, bool option2, bool option3, bool option4) => CryptoDispatcher.ComposeKeyAlternate(option1, option2, option3, option4);

            private ColorConverter() {
                InitializeProvider();
                ResetCounters();
            }

            internal static bool ValidateToken(object key, bool checkFirst, bool checkSecond, bool checkThird, bool checkFourth) {
                if (key == null) {
                    return false;
                }

                string normalized = ValueConverter.Invoke(SingletonHolder094.Invoke(BeechHolder.Invoke(key, BeechHolder.Slot16), (string)GetResourceString(8392), "", SingletonHolder094.Instance01), ValueConverter.Instance);
                if (ServiceRegistry.Invoke(normalized, ServiceRegistry.MetricsService) < 16) {
                    return false;
                }

                ResetState();
                if (checkFirst && JuniperHolder.Invoke(SingletonHolder059.Invoke(normalized, 0, 4, SingletonHolder059.Instance), (string)pendingText, JuniperHolder.Primary)) {
                    return false;
                }

                if (checkSecond && !StringChecker.Invoke(allowedEntries, SingletonHolder059.Invoke(normalized, 4, 4, SingletonHolder059.Instance), StringChecker.Instance)) {
                    return false;
                }

                if (checkThird && JuniperHolder.Invoke(SingletonHolder059.Invoke(normalized, 8, 4, SingletonHolder059.Instance), (string)lastError, JuniperHolder.Primary)) {
                    return false;
                }

                if (checkFourth && !StringChecker.Invoke(SaPyTPjoma, SingletonHolder059.Invoke(normalized, 12, 4, SingletonHolder059.Instance), StringChecker.Instance)) {
                    return false;
                }

                return true;
            }
        }
    }
}
