/*
 * Builds a 256-entry lookup table for a reflected, table-driven CRC from a 32-bit polynomial and
 * uses it to checksum byte arrays; it also parses command-line arguments into a name-to-value
 * table and reads or writes sectioned configuration documents. The Crc32 members share static
 * state: GenerateTable fills cachedInstance, records polynomial and sets initialized. ComputeHash
 * refuses to run until that flag is set, so one of the table builders must be called first.
 * Several Crc32 entry points funnel through InvokeMember, InvokeReflectedMember and
 * ComputeHashObject into ComputeHash. CommandLineParser does its work in its constructor and is
 * read through its indexer, while ConfigParser fills its section list on construction and
 * serialises it through WriteRows.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

namespace App.Crypto
{
    internal sealed partial class CallRouter
    {
        internal sealed partial class Crc32
        {
            /// <summary>
            /// Reports whether GenerateTable has completed; it is false until then, and ComputeHash
            /// throws while it is false.
            /// </summary>
            public static bool IsTableReady()
            {
                return initialized;
            }

            /// <summary>
            /// Returns the polynomial passed to the first completed GenerateTable call; later calls
            /// do not change it.
            /// </summary>
            [CLSCompliant(false)]
            public static uint Polynomial
            {
                get
                {
                    return polynomial;
                }
            }

            [CLSCompliant(false)]
            public static void GenerateTable(uint e)
            {
                // The table is built only once: a second call with a different polynomial returns
                // here silently, leaving the first table and Polynomial in place.
                if (initialized)
                {
                    return;
                }

                polynomial = e;
                // Each of the 256 byte values is shifted right through eight bit steps, and
                // whenever the bit shifted out is 1 the polynomial is XORed in. Example: index 128
                // shifts through seven zero bits down to 1, and the eighth step gives (1 >> 1) ^
                // polynomial, so entry 128 equals the polynomial. Index 0 never picks up a set bit
                // and stays 0.
                for (uint index = 0; index < 256; index++)
                {
                    uint value = index;
                    for (uint bit = 8; bit > 0; bit--)
                    {
                        if ((value & 1) == 0)
                        {
                            value >>= 1;
                        }
                        else
                        {
                            value = (value >> 1) ^ polynomial;
                        }
                    }

                    ((int[])cachedInstance)[index] = (int)value;
                }

                // Set only after all 256 entries are stored, so the flag never reports a partly
                // filled table.
                initialized = true;
            }

            /// <summary>
            /// Derives the polynomial from an integer: InstanceHolder153 turns the value into
            /// bytes, InstanceHolder156 reads a 32-bit seed from offset 0 of them, and the seed
            /// goes to GenerateTable, which ignores it if a table already exists.
            /// </summary>
            public static void Initialize(int e)
            {
                byte[] bytes = InstanceHolder153.Invoke(e, InstanceHolder153.Instance);
                uint seed = InstanceHolder156.Invoke(bytes, 0, InstanceHolder156.Instance);
                GenerateTable(seed);
            }

            public static void InitTableFromLong(long e)
            {
                // Keeps only the low 32 bits of the long; for example 4294967301 masks down to 5.
                uint value = (uint)(e & 4294967295L);
                BuildTable(value);
            }

            public static void InitDefaultTable()
            {
                // Builds the table from this fixed constant; like the other builders, it has no
                // effect once a table is in place.
                BuildTable(3988292384u);
            }

            public static byte[] ComputeHash(object e)
            {
                // The exception message comes from the string table.
                if (!initialized)
                {
                    throw new InvalidOperationException((string)GetResourceString(2956));
                }

                // e must be a byte array: the length is read through Array and the bytes through a
                // byte[] cast, so any other type throws InvalidCastException.
                uint length = (uint)((Array)e).Length;
                // The running value starts with all bits set and is inverted at the end; for an
                // empty array the loop never runs, so the result is uint.MaxValue ^ uint.MaxValue
                // = 0.
                uint crc = uint.MaxValue;
                for (uint index = 0; index < length; index++)
                {
                    // Each byte is XORed with the low 8 bits of the running value to pick a table
                    // entry, which is then XORed into the running value shifted right by 8.
                    crc = (crc >> 8) ^ ((uint[])cachedInstance)[((byte[])e)[index] ^ (crc & 255u)];
                }

                uint result = crc ^ uint.MaxValue;
                // The final 32-bit value is handed to InstanceHolder071, whose byte array is
                // returned.
                return InstanceHolder071.Invoke(result, InstanceHolder071.Instance);
            }

            /// <summary>
            /// Passes e to InvokeReflectedMember, which casts it to string, together with an object
            /// from InstanceHolder072; the bytes returned are ComputeHash output for those inputs.
            /// </summary>
            public static byte[] GetBytesFromObject(object e)
            {
                return (byte[])InvokeMember(e, InstanceHolder072.Invoke(InstanceHolder072.Instance2));
            }

            public static string ToHexString(object e)
            {
                string text = "";
                // Same chain as GetBytesFromObject, so these bytes are checksum output and e must
                // again be a string.
                byte[] bytes = (byte[])InvokeMember(e, InstanceHolder072.Invoke(InstanceHolder072.Instance2));
                for (int index = 0; index < bytes.Length; index++)
                {
                    // For each byte in order, appends the text InstanceHolder114 produces from
                    // that byte and a format string from the string table; an empty array yields
                    // the empty starting string.
                    text = InstanceHolder060.Invoke(text, InstanceHolder114.Invoke(ref bytes[index], (string)GetResourceString(1348), InstanceHolder114.Instance), InstanceHolder060.Instance1);
                }

                return text;
            }

            public static byte[] InvokeReflectedMember(object e, object f)
            {
                // Produces bytes from f and e (cast to string, so a non-string e throws) through
                // InstanceHolder129, then checksums them; the table must already exist or
                // ComputeHash throws.
                byte[] bytes = InstanceHolder129.Invoke(f, (string)e, InstanceHolder129.Instance);
                return (byte[])ComputeHashObject(bytes);
            }

            internal static void InitializeStatics()
            {
                ModuleLoader.ComponentInitializer.Initialize();
            }

            internal static bool IsInstanceMissing()
            {
                return CachedInstance == null;
            }

            internal static Crc32 GetInstance()
            {
                return (Crc32)CachedInstance;
            }

            internal static void RunModuleSetup()
            {
                StringTable.ResourceStrings.Initialize();
            }

            internal static void RunRuntimeSetup()
            {
                InitializationHost.TypeInitializer.Initialize();
            }

            internal static void BuildTable(uint e)
            {
                GenerateTable(e);
            }

            internal static object GetResourceString(int e)
            {
                return StringTable.ResourceStrings.GetString(e);
            }

            /// <summary>
            /// Forwards unchanged; GetBytesFromObject and ToHexString reach InvokeReflectedMember
            /// only through here.
            /// </summary>
            internal static object InvokeMember(object e, object f)
            {
                return InvokeReflectedMember(e, f);
            }

            /// <summary>
            /// Used by InvokeReflectedMember; the object must be a byte array when ComputeHash
            /// casts it.
            /// </summary>
            internal static object ComputeHashObject(object e)
            {
                return ComputeHash(e);
            }
        }

        internal sealed class CommandLineParser
        {
            /// <summary>
            /// Hashtable filled in the constructor and read only through the indexer.
            /// </summary>
            private object parsedValues;
            internal static object SharedInstance;

            public CommandLineParser(string[] e)
            {
                // Both setups run before GetLocalizedText supplies the patterns below.
                EnsureStaticInit();
                InitializeRuntimeState();
                parsedValues = new Hashtable();
                // Both patterns come from the string table: splitter breaks each argument into at
                // most three parts, and remover is applied to values before they are stored.
                Regex splitter = new Regex((string)GetLocalizedText(3126), RegexOptions.Compiled);
                Regex remover = new Regex((string)GetLocalizedText(3158), RegexOptions.Compiled);
                // Holds a name from a two-part argument that is still waiting for its value; it is
                // null when nothing is pending.
                string parameter = null;
                string[] parts;
                foreach (string argument in e)
                {
                    // The part count decides the case: one part is a bare value, two introduce a
                    // name, and three carry a name and its value together. Any other count matches
                    // no case, so the argument is ignored and the pending name is kept.
                    parts = InstanceHolder056.Invoke(splitter, argument, 3, InstanceHolder056.Instance);
                    switch (parts.Length)
                    {
                        case 1:
                            // A bare value is stored under the pending name after remover replaces
                            // matches with text from the string table; with no pending name, the
                            // value is dropped.
                            if (parameter != null)
                            {
                                // Every store here is guarded by the InstanceHolder062 test on the
                                // table and name, and InstanceHolder102 is called only when that
                                // test returns false.
                                if (!InstanceHolder062.Invoke(parsedValues, parameter, InstanceHolder062.Instance3))
                                {
                                    parts[0] = SessionToken.Invoke(remover, parts[0], (string)GetLocalizedText(3196), SessionToken.Secondary);
                                    InstanceHolder102.Invoke(parsedValues, parameter, parts[0], InstanceHolder102.Instance3);
                                }

                                parameter = null;
                            }

                            break;

                        case 2:
                            // A new name arriving while another is pending means the earlier one
                            // got no value, so it is stored with the same fixed text used for a
                            // trailing name.
                            if (parameter != null)
                            {
                                if (!InstanceHolder062.Invoke(parsedValues, parameter, InstanceHolder062.Instance3))
                                {
                                    InstanceHolder102.Invoke(parsedValues, parameter, GetLocalizedText(3204), InstanceHolder102.Instance3);
                                }
                            }

                            parameter = parts[1];
                            break;

                        case 3:
                            if (parameter != null)
                            {
                                if (!InstanceHolder062.Invoke(parsedValues, parameter, InstanceHolder062.Instance3))
                                {
                                    InstanceHolder102.Invoke(parsedValues, parameter, GetLocalizedText(3204), InstanceHolder102.Instance3);
                                }
                            }

                            // parts[2] is cleaned and stored at once, and the pending name is
                            // cleared, so a following bare value is dropped.
                            parameter = parts[1];
                            if (!InstanceHolder062.Invoke(parsedValues, parameter, InstanceHolder062.Instance3))
                            {
                                parts[2] = SessionToken.Invoke(remover, parts[2], (string)GetLocalizedText(3196), SessionToken.Secondary);
                                InstanceHolder102.Invoke(parsedValues, parameter, parts[2], InstanceHolder102.Instance3);
                            }

                            parameter = null;
                            break;
                    }
                }

                // Example: arguments splitting into 2, 1 and 2 parts first make a name pending,
                // then store the cleaned value under it, then make a second name pending, which
                // this block stores with the fixed text.
                if (parameter != null)
                {
                    if (!InstanceHolder062.Invoke(parsedValues, parameter, InstanceHolder062.Instance3))
                    {
                        InstanceHolder102.Invoke(parsedValues, parameter, GetLocalizedText(3204), InstanceHolder102.Instance3);
                    }
                }
            }

            /// <summary>
            /// Looks up the key through InstanceHolder100; the stored values are cleaned strings or
            /// the fixed text.
            /// </summary>
            public string this[string key]
            {
                get
                {
                    return (string)InstanceHolder100.Invoke(parsedValues, key, InstanceHolder100.Instance);
                }
            }

            /// <summary>
            /// Runs string-table setup before runtime type setup, ahead of any constructor.
            /// </summary>
            static CommandLineParser()
            {
                EnsureStaticInit();
                InitializationHost.TypeInitializer.Initialize();
            }

            internal static void EnsureStaticInit()
            {
                StringTable.ResourceStrings.Initialize();
            }

            internal static void InitializeRuntimeState()
            {
                ModuleLoader.ComponentInitializer.Initialize();
            }

            internal static object GetLocalizedText(int e)
            {
                return StringTable.ResourceStrings.GetString(e);
            }

            internal static bool HasNoSharedInstance()
            {
                return SharedInstance == null;
            }

            internal static CommandLineParser GetSharedInstance()
            {
                return (CommandLineParser)SharedInstance;
            }
        }

        internal sealed partial class ConfigParser
        {
            /// <summary>
            /// Section list returned by GetLines and walked by WriteRows.
            /// </summary>
            private object lines;
            /// <summary>
            /// Written through AddSectionName before any section; every constructor here sets it to
            /// an empty list.
            /// </summary>
            private object defaults;
            internal static object DefaultDocument;

            /// <summary>
            /// Chains to the two-argument constructor with CsvOptions.None, which already runs both
            /// setups and parses; the setup calls here then run again.
            /// </summary>
            public ConfigParser(TextReader e) : this(e, CsvOptions.None)
            {
                EnsureTypeReady();
                ModuleLoader.ComponentInitializer.Initialize();
            }

            /// <summary>
            /// ParseDocument reads the text with the given options, and ParseEntries adds the
            /// result to lines, which must exist first.
            /// </summary>
            public ConfigParser(TextReader e, CsvOptions f)
            {
                EnsureTypeReady();
                EnsureRuntimeReady();
                lines = new IReportSink();
                defaults = new ArrayList();
                ParseEntries(ParseDocument(e, f));
            }

            /// <summary>
            /// Parses from an existing lexer, skipping the text-reading step.
            /// </summary>
            public ConfigParser(ConfigLexer e)
            {
                StringTable.ResourceStrings.Initialize();
                ModuleLoader.ComponentInitializer.Initialize();
                lines = new IReportSink();
                defaults = new ArrayList();
                ParseEntries(e);
            }

            /// <summary>
            /// Leaves both collections empty.
            /// </summary>
            public ConfigParser()
            {
                EnsureTypeReady();
                EnsureRuntimeReady();
                lines = new IReportSink();
                defaults = new ArrayList();
            }

            public IReportSink GetLines()
            {
                return (IReportSink)lines;
            }

            /// <summary>
            /// Writes in a fixed order: every defaults entry first, then each section header
            /// followed by its items, and finally FinishDocument.
            /// </summary>
            public void WriteRows(TextWriter e)
            {
                ConfigBuilder builder = new ConfigBuilder(e);
                ConfigItem item = null;
                ArchiveHeader section = null;
                // Manual enumeration that disposes in finally, as foreach would; the enumerator
                // goes to InstanceHolder025 only if it implements IDisposable.
                IEnumerator enumerator = InstanceHolder086.Invoke(defaults, InstanceHolder086.Instance);
                try
                {
                    while (InstanceHolder085.Invoke(enumerator, InstanceHolder085.Instance))
                    {
                        string comment = (string)InstanceHolder144.Invoke(enumerator, InstanceHolder144.Instance2);
                        AddSectionName(builder, comment);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        InstanceHolder025.Invoke(disposable, InstanceHolder025.Instance1);
                    }
                }

                // The section count is re-read on every pass rather than cached.
                for (int sectionIndex = 0; sectionIndex < GetSectionCount(lines); sectionIndex++)
                {
                    section = (ArchiveHeader)GetSectionAt(lines, sectionIndex);
                    // The section header goes out with its name and entry collection before any of
                    // its items.
                    AddKeyValue(builder, GetSectionName(section), GetEntries(section));
                    for (int itemIndex = 0; itemIndex < section.GetItemCount(); itemIndex++)
                    {
                        item = (ConfigItem)GetEntryAt(section, itemIndex);
                        // Key items write their name, value and comment; Empty items write only
                        // their comment; items of any other kind are skipped.
                        switch (GetItemKind(item))
                        {
                            case CellKind.Key:
                                AddEntry(builder, GetItemName(item), GetItemValue(item), item.GetComment());
                                break;

                            case CellKind.Empty:
                                AddSectionName(builder, GetItemComment(item));
                                break;
                        }
                    }
                }

                FinishDocument(builder);
            }

            public void SaveToFile(string e)
            {
                // StreamWriter with a path creates the file or overwrites an existing one.
                StreamWriter writer = new StreamWriter(e);
                try
                {
                    WriteRows(writer);
                }
                finally
                {
                    // The writer goes to InstanceHolder025 in finally, whether or not WriteRows
                    // throws.
                    InstanceHolder025.Invoke(writer, InstanceHolder025.Instance6);
                }
            }
        }
    }
}
