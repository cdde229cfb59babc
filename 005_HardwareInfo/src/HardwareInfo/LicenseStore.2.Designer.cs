namespace HardwareInfo {
    internal sealed partial class LicenseStore {
        internal sealed partial class ChecksumVerifier {
            internal static bool TryVerify(LicenseStore.ChecksumValidator validator, byte[] data, byte[] expected) {
                bool result;
                try {
                    result = ValidateChecksum(validator, data, expected);
                } catch {
                    result = false;
                }
                return result;
            }

            static ChecksumVerifier() {
                InitCore();
                InitTables();
            } // ChecksumVerifier()

            internal static void InitCore() {
                ResourceResolver.StringTable.Initialize();
            } // InitCore()

            internal static void InitLoader() {
                AppStartup.ComponentInitializer.Initialize();
            } // InitLoader()

            internal static bool IsValidatorMissing() => cachedValidator == null;

            internal static LicenseStore.ChecksumVerifier GetValidator() => cachedValidator;

            internal static object LookupString(int id) {
                return ResourceResolver.StringTable.GetString(id);
            }

            internal static bool ValidateChecksum(object validator, object data, object expected)
                 => ((LicenseStore.ChecksumValidator) validator).Verify((byte[]) data, (byte[]) expected)
                ;

            internal static void InitTables() {
                ModuleInitializer.Defaults.Apply();
            } // InitTables()
        }

        [System.Reflection.DefaultMember("Item")]
        internal sealed class PatternMap {
            private System.Collections.Hashtable entries;
            internal static LicenseStore.PatternMap instance;

            public PatternMap(string[] lines) {
                ResourceResolver.StringTable.Initialize();

                InitEnvironment();
                entries = new System.Collections.Hashtable();
                System.Text.RegularExpressions.Regex separator = new System.Text.RegularExpressions.Regex((string) GetResourceString(4244), System.Text.RegularExpressions.RegexOptions.Compiled);
                System.Text.RegularExpressions.Regex cleanup = new System.Text.RegularExpressions.Regex((string) GetResourceString(4276), System.Text.RegularExpressions.RegexOptions.Compiled);
                string pendingKey = null;
                string[] source = lines;

                for (int index = 0; index < source.Length; index++) {
                    string line = source[index];
                    string[] parts = StateHolder82.Invoke(separator, line, 3, StateHolder82.Current);
                    switch (parts.Length) {
                    case 1:
                        if (pendingKey != null) {
                            if (!StateHolder167.Invoke(entries, pendingKey, StateHolder167.Tertiary)) {
                                parts[0] = StateHolder56.Invoke(cleanup, parts[0], (string) GetResourceString(4314), StateHolder56.Secondary);
                                StateHolder12.Invoke(entries, pendingKey, parts[0], StateHolder12.Tertiary);
                            }
                            pendingKey = null;
                        }
                        break;
                    case 2:
                        if (pendingKey != null && !StateHolder167.Invoke(entries, pendingKey, StateHolder167.Tertiary)) {
                            StateHolder12.Invoke(entries, pendingKey, GetResourceString(4322), StateHolder12.Tertiary);
                        }
                        pendingKey = parts[1];
                        break;
                    case 3:
                        if (pendingKey != null && !StateHolder167.Invoke(entries, pendingKey, StateHolder167.Tertiary)) {
                            StateHolder12.Invoke(entries, pendingKey, GetResourceString(4322), StateHolder12.Tertiary);
                        }
                        pendingKey = parts[1];
                        if (!StateHolder167.Invoke(entries, pendingKey, StateHolder167.Tertiary)) {
                            parts[2] = StateHolder56.Invoke(cleanup, parts[2], ResourceResolver.StringTable.GetString(4314), StateHolder56.Secondary);
                            StateHolder12.Invoke(entries, pendingKey, parts[2], StateHolder12.Tertiary);
                        }
                        pendingKey = null;
                        break;
                    }
                }

                if (pendingKey != null && !StateHolder167.Invoke(entries, pendingKey, StateHolder167.Tertiary)) {
                    StateHolder12.Invoke(entries, pendingKey, GetResourceString(4322), StateHolder12.Tertiary);
                }
            } // PatternMap(string[])

            [System.Runtime.CompilerServices.SpecialName]
            public string GetEntry(string key) => (string) StateHolder44.Invoke(entries, key, StateHolder44.Secondary)
                ;

            static PatternMap() {
                InitRuntimeEnv();
                InitDiagnostics();
            } //PatternMap()

            internal static void InitEnvironment() {
                AppStartup.ComponentInitializer.Initialize();
            } // InitEnvironment()

            internal static object GetResourceString(int id) {
                return ResourceResolver.StringTable.GetString(id);
            }

            internal static bool IsInstanceMissing2() => instance == null;

            internal static LicenseStore.PatternMap GetInstance2() => instance;

            internal static void InitRuntimeEnv() {
                ResourceResolver.StringTable.Initialize();
            } // InitRuntimeEnv()

            internal static void InitDiagnostics() {
                ModuleInitializer.Defaults.Apply();
            } // InitDiagnostics()
        }//PatternMap

        internal sealed partial class BufferStream {
            private LicenseStore.Container2 buffer;
            private System.Collections.ArrayList records;
            internal static LicenseStore.BufferStream instance;

            public BufferStream(System.IO.TextReader reader) : this(reader, default(LicenseStore.ReaderMode)) {
                InitializeSharedState();
                EnsureInitialized();
            }

            public BufferStream(System.IO.TextReader reader, LicenseStore.ReaderMode mode) {
                InitializeSharedState();
                EnsureInitialized();
                buffer = new LicenseStore.Container2();
                records = new System.Collections.ArrayList();
                ParseSection(CreateTokenReader(reader, mode));
            } //BufferStream(System.IO.TextReader, LicenseStore.ReaderMode)

            public BufferStream(LicenseStore.RecordSource source) {
                InitializeSharedState();
                EnsureInitialized();
                buffer = new LicenseStore.Container2();
                records = new System.Collections.ArrayList();
                ParseSection(source);
            } //BufferStream(LicenseStore.RecordSource)

            public BufferStream() {
                InitializeSharedState();
                EnsureInitialized();
                buffer = new LicenseStore.Container2();
                records = new System.Collections.ArrayList();
            } // BufferStream()

            [System.Runtime.CompilerServices.SpecialName]
            public LicenseStore.Container2 Buffer() => buffer
                ;
        }//BufferStream
    }//LicenseStore
}
