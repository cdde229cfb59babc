namespace HardwareInfo {
    internal sealed partial class LicenseStore {
        internal sealed class Crc32 {
            public const int TableSize = 256;
            [System.CLSCompliant(false)]
            public const uint Polynomial = 3988292384u;
            private static uint[] crcTable;
            private static uint crcValue;
            private static bool isInitialized;
            private static LicenseStore.Crc32 instance;

            private Crc32() {
                ResourceResolver.StringTable.Initialize();
                InitRuntime();
            } // Crc32()

            static Crc32() {
                InitLogging();
                InitChecks();
                InitRuntime();
                crcTable = new uint[TableSize];
                crcValue = Polynomial;
            } // Crc32()

            [System.Runtime.CompilerServices.SpecialName]
            public static bool IsInitialized() => isInitialized;
            [System.CLSCompliant(false)]
            public static uint CurrentCrc {
                get => crcValue;
            }//CurrentCrc.get

            [System.CLSCompliant(false)]
            public static void InitializeTable(uint polynomial) {
                if (isInitialized) {
                    return;
                }

                crcValue = polynomial;
                for (uint index = 0u; index < TableSize; index++) {
                    uint entry = index;
                    for (uint bit = 8u; bit > 0u; bit--) {
                        if ((entry & 1u) == 0u) {
                            entry >>= 1;
                        } else {
                            entry = entry >> 1 ^ crcValue;
                        }
                    }
                    crcTable[index] = entry;
                }

                isInitialized = true;
            } // InitializeTable(uint)

            public static void VerifyHash(int value) {
                byte[] bytes = StateHolder68.Invoke(value, StateHolder68.Current);
                uint polynomial = StateHolder90.Invoke(bytes, 0, StateHolder90.Current);
                SetCrcState(polynomial);
            } // VerifyHash(int)

            public static void SetCrcValue(long value) {
                uint polynomial = (uint)(value & 4294967295L);
                SetCrcState(polynomial);
            } // SetCrcValue(long)

            public static void UseDefaultPolynomial() => SetCrcState(Polynomial);
            public static byte[] ComputeHash(byte[] data) {
                if (!isInitialized) {
                    throw new System.InvalidOperationException((string) GetStringResource(4074));
                }

                uint length = (uint) data.Length;
                uint crc = uint.MaxValue;
                for (uint index = 0u; index < length; index++) {
                    crc = crc >> 8 ^ crcTable[data[index] ^ crc & 255u];
                }

                uint result = crc ^ uint.MaxValue;
                return SlotHolder.Invoke(result, SlotHolder.Current);
            } // ComputeHash(byte[])

            public static byte[] ToBytes(string text) => (byte[]) EncodeStringObject(text, StateHolder93.Invoke(StateHolder93.Tertiary))
                ;

            public static string ComputeHexDigest(string text) {
                string digest = "";
                byte[] hash = EncodeString(text, StateHolder93.Invoke(StateHolder93.Tertiary));

                for (int index = 0; index < hash.Length; index++) {
                    digest = StateHolder157.Invoke(digest, ValueHolder.Invoke(ref hash[index], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), StateHolder157.Primary);
                }

                return digest;
            } // ComputeHexDigest(string)

            public static byte[] EncodeString(string text, System.Text.Encoding encoding) {
                byte[] bytes = StateHolder14.Invoke(encoding, text, StateHolder14.Current);
                return (byte[]) ComputeHashObject(bytes);
            } // EncodeString(string, System.Text.Encoding)

            internal static void InitRuntime() {
                AppStartup.ComponentInitializer.Initialize();
            } // InitRuntime()

            internal static bool IsInstanceMissing() => instance == null;

            internal static LicenseStore.Crc32 GetInstance() => instance;

            internal static void InitLogging() {
                ResourceResolver.StringTable.Initialize();
            } // InitLogging()

            internal static void InitChecks() {
                ModuleInitializer.Defaults.Apply();
            } // InitChecks()

            internal static void SetCrcState(uint polynomial) {
                InitializeTable(polynomial);
            } // SetCrcState(uint)

            internal static object GetStringResource(int id) {
                return ResourceResolver.StringTable.GetString(id);
            }

            internal static object EncodeStringObject(object text, object encoding) {
                return EncodeString((string) text, (System.Text.Encoding) encoding);
            }

            internal static object ComputeHashObject(object data) {
                return ComputeHash((byte[]) data);
            }
        }//Crc32
    }
}
