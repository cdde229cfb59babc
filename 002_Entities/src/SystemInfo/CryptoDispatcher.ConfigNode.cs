/*
 * Reads and holds sectioned key/value text. A reader pulls characters one at a time from a text
 * source, keeps line and column counts, and sorts each character as newline, delimiter or
 * whitespace. Named records keep their entries in an indexed dictionary that can be reached by key
 * or by position, and a list holds records keyed by their names. Every constructor calls two
 * static setup routines before it builds its table, and the writer class here only declares the
 * state it carries.
 */
using System;
using System.IO;
using System.Collections;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        internal partial class ConfigTokenReader : IDisposable
        {
            /// <summary>
            /// Reads characters until a line feed or the end of input. At the first character that
            /// is in the newline set, it calls ReadEntry when atEnd is false and SkipLine
            /// otherwise, then returns. If the line ends first, the line feed has already been used
            /// up and nothing more is read.
            /// </summary>
            private void ReadEntries()
            {
                int ch = ReadChar();
                while (!IsLineTerminator(ch))
                {
                    if (MatchesNewline(ch))
                    {
                        if (!atEnd)
                        {
                            ReadEntry();
                        }
                        else
                        {
                            SkipLine();
                        }
                        return;
                    }
                    ch = ReadChar();
                }
            }

            /// <summary>
            /// The do-while reads at least one character, even when the next one is a terminator.
            /// It stops after the line feed, or at -1 when the input ends.
            /// </summary>
            private void SkipLine()
            {
                int ch;
                do
                {
                    ch = ReadChar();
                }
                while (!IsLineTerminator(ch));
            }

            /// <summary>
            /// A line feed (10) increments lineCount and resets columnIndex to 1. Any other result,
            /// including -1 at end of input, increments columnIndex. For example, reading "ab\n"
            /// from column 1 moves the column to 2 and then 3, and then moves to the next line at
            /// column 1.
            /// </summary>
            private int ReadChar()
            {
                int ch = ((TextReader)pendingText).Read();
                if (ch == 10)
                {
                    lineCount++;
                    columnIndex = 1;
                }
                else
                {
                    columnIndex++;
                }
                return ch;
            }

            /// <summary>
            /// Looks at the next character without moving forward, so the line and column counters
            /// stay unchanged.
            /// </summary>
            private int PeekChar() => ((TextReader)pendingText).Peek();

            /// <summary>
            /// The test is membership in the character array held in the buffer field.
            /// </summary>
            private bool MatchesNewline(int ch) => FindChar((char[])buffer, ch);

            /// <summary>
            /// The test is membership in the character array held in the delimiters field.
            /// </summary>
            private bool MatchesDelimiter(int ch) => FindChar((char[])delimiters, ch);

            /// <summary>
            /// A linear scan that returns true on the first match. An empty array always gives
            /// false, and -1 (end of input) can never match, because a char lies between 0 and
            /// 65535.
            /// </summary>
            private bool FindChar(char[] chars, int ch)
            {
                for (int i = 0; i < chars.Length; i++)
                {
                    if (ch == chars[i])
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Space, tab, carriage return and line feed all count as whitespace.
            /// </summary>
            private bool IsWhitespace(int ch)
            {
                if (ch == 32 || ch == 9 || ch == 13)
                {
                    return true;
                }
                return ch == 10;
            }

            /// <summary>
            /// Only space, tab and carriage return are consumed. A line feed passes the whitespace
            /// test but fails the terminator test, so it is left for the caller. The loop also
            /// stops at -1, because -1 is not whitespace.
            /// </summary>
            private void SkipWhitespace()
            {
                while (IsWhitespace(PeekChar()) && !IsLineTerminator(PeekChar()))
                {
                    ReadChar();
                }
            }

            /// <summary>
            /// Only a line feed or -1 ends a line. A carriage return does not, so a CRLF line ends
            /// at its LF and the CR is handled as whitespace.
            /// </summary>
            private bool IsLineTerminator(int ch)
            {
                if (ch == 10)
                {
                    return true;
                }
                return ch == -1;
            }

            /// <summary>
            /// cachedReader is static, so this check and CurrentInstance see one shared reader
            /// across all instances.
            /// </summary>
            internal static bool IsInstanceNull() => cachedReader == null;

            internal static CryptoDispatcher.ConfigTokenReader CurrentInstance() => (CryptoDispatcher.ConfigTokenReader)cachedReader;

            internal static void EnsureRuntimeReady()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureSettingsLoaded()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            /// <summary>
            /// Forwards to the Dispose(bool) overload. The cast throws InvalidCastException when
            /// the object is not a ConfigTokenReader.
            /// </summary>
            internal static void DisposeInstance(object reader, bool disposing) => ((CryptoDispatcher.ConfigTokenReader)reader).Dispose(disposing);

            internal static object ResolveToken(int token) => Localization.StringTable.hlkq7NtrdK(token);
        }

        /// <summary>
        /// A named section with an optional comment. It owns a table of LicenseField entries keyed
        /// by name, and changeCount numbers the keys generated for comment entries.
        /// </summary>
        internal sealed class LicenseRecord
        {
            private object children;
            private object name;
            private object comment;
            private int changeCount;

            public LicenseRecord(string nodeName, string nodeComment)
            {
                Localization.StringTable.FIhqKk7tvL();
                EnsureLoaded();
                children = new CryptoDispatcher.IndexedDictionary();
                name = "";
                name = nodeName;
                comment = nodeComment;
            }

            /// <summary>
            /// Runs the two-argument constructor with a null comment first, so the two setup calls
            /// run a second time.
            /// </summary>
            public LicenseRecord(string nodeName) : this(nodeName, null)
            {
                EnsureInitialized();
                EnsureLoaded();
            }

            public string Name
            {
                get => (string)name;
            }

            [System.Runtime.CompilerServices.SpecialName]
            public string GetValue() => (string)comment;

            [System.Runtime.CompilerServices.SpecialName]
            public int ChildCount() => CountOf(children);

            public int GetValueCount() => ChildCount();

            public int GetFieldCount() => ChildCount();

            /// <summary>
            /// Gives null when the key is absent. Otherwise it gives the entry's own value, which
            /// can also be null, for example for comment entries added by AddUniqueChild.
            /// </summary>
            public string GetChildValue(string key)
            {
                string result = null;
                if (HasChild(key))
                {
                    CryptoDispatcher.LicenseField item = (CryptoDispatcher.LicenseField)LookupChild(children, key);
                    result = (string)ReadEntryValue(item);
                }
                return result;
            }

            public CryptoDispatcher.LicenseField GetEntry(int index) => (CryptoDispatcher.LicenseField)ItemAt(children, index);

            public CryptoDispatcher.LicenseField GetValue(int index) => GetEntry(index);

            public CryptoDispatcher.LicenseField GetField(int index) => GetEntry(index);

            /// <summary>The value of the key, or null.</summary>
            public string GetValue(string key) => GetChildValue(key);

            public string zFvDHt5PjE(string key) => GetChildValue(key);

            /// <summary>
            /// Walks the entries by position and collects only the names of Key entries, so comment
            /// entries are left out. With no children it returns an empty array, not null.
            /// </summary>
            public string[] ChildNames()
            {
                ArrayList arrayList = new ArrayList();
                CryptoDispatcher.LicenseField item = null;
                for (int i = 0; i < CountOf(children); i++)
                {
                    item = (CryptoDispatcher.LicenseField)ItemAt(children, i);
                    if (GetEntryKind(item) == CryptoDispatcher.EntryKind.Key)
                    {
                        arrayList.Add(GetEntryName(item));
                    }
                }
                string[] array = new string[arrayList.Count];
                arrayList.CopyTo(array, 0);
                return array;
            }

            /// <summary>
            /// A missing key is detected by the table's indexer giving null.
            /// </summary>
            public bool HasChild(string key) => !(LookupChild(children, key) == null);

            /// <summary>
            /// An existing entry keeps its place and kind, and only its value and comment change.
            /// Passing a null comment clears the old one. A new key is added as a Key entry.
            /// </summary>
            public void SetChild(string key, string value, string itemComment)
            {
                CryptoDispatcher.LicenseField item;
                if (HasChild(key))
                {
                    item = (CryptoDispatcher.LicenseField)LookupChild(children, key);
                    item.SetValue(value);
                    SetEntryAnnotation(item, itemComment);
                    return;
                }
                item = new CryptoDispatcher.LicenseField(key, value, CryptoDispatcher.EntryKind.Key, itemComment);
                AddToTable(children, key, item);
            }

            /// <summary>
            /// Like SetChild, except that the comment of an existing entry is always cleared, and a
            /// new entry is created without a comment.
            /// </summary>
            public void SetEntryValue(string key, string value)
            {
                CryptoDispatcher.LicenseField item;
                if (HasChild(key))
                {
                    item = (CryptoDispatcher.LicenseField)((CryptoDispatcher.IndexedDictionary)children)[key];
                    AppendEntryLine(item, value);
                    SetEntryAnnotation(item, null);
                    return;
                }
                item = new CryptoDispatcher.LicenseField(key, value, CryptoDispatcher.EntryKind.Key, null);
                AddToTable(children, key, item);
            }

            /// <summary>
            /// Builds the key from a resolved text token and the current changeCount, then adds a
            /// Comment entry with a null value. Incrementing the counter afterwards gives the next
            /// call a different number: after two calls the counter is 2. Keys built by other means
            /// can still collide.
            /// </summary>
            public void AddUniqueChild(string itemComment)
            {
                string key = HyssopHolder.ryXGpoxEI(ResolveText(27966), changeCount, HyssopHolder.Instance);
                CryptoDispatcher.LicenseField item = new CryptoDispatcher.LicenseField(key, null, CryptoDispatcher.EntryKind.Comment, itemComment);
                AddToTable(children, key, item);
                changeCount++;
            }

            public void AddDefaultChild()
            {
                AddUniqueChild(null);
            }

            /// <summary>
            /// A missing key is ignored silently instead of raising an error.
            /// </summary>
            public void RemoveChild(string key)
            {
                if (HasChild(key))
                {
                    RemoveFromTable(children, key);
                }
            }

            internal static void EnsureLoaded()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static void EnsureInitialized()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            /// <summary>
            /// These helpers cast the untyped fields and items to their concrete types. Passing an
            /// object of another type throws InvalidCastException.
            /// </summary>
            internal static int CountOf(object table) => ((CryptoDispatcher.IndexedDictionary)table).Count;

            internal static object LookupChild(object table, object key) => ((CryptoDispatcher.IndexedDictionary)table)[key];

            internal static object ReadEntryValue(object item) => ((CryptoDispatcher.LicenseField)item).GetValue();

            internal static object ItemAt(object table, int index) => ((CryptoDispatcher.IndexedDictionary)table).EntryAt(index);

            internal static CryptoDispatcher.EntryKind GetEntryKind(object item) => ((CryptoDispatcher.LicenseField)item).GetKind();

            internal static object GetEntryName(object item) => ((CryptoDispatcher.LicenseField)item).Name;

            internal static void SetEntryAnnotation(object item, object text) => ((CryptoDispatcher.LicenseField)item).SetComment((string)text);

            internal static void AddToTable(object table, object key, object item) => ((CryptoDispatcher.IndexedDictionary)table).Add(key, item);

            internal static void AppendEntryLine(object item, object value) => ((CryptoDispatcher.LicenseField)item).SetValue((string)value);

            internal static object ResolveText(int token) => Localization.StringTable.hlkq7NtrdK(token);

            internal static void RemoveFromTable(object table, object key) => ((CryptoDispatcher.IndexedDictionary)table).Remove(key);
        }

        /// <summary>
        /// Holds sections keyed by name. The ICollection members hand their work straight to the
        /// underlying table.
        /// </summary>
        [System.Reflection.DefaultMember("Item")]
        internal class LicenseRecordList : ICollection, IEnumerable
        {
            private object table;

            [System.Runtime.CompilerServices.SpecialName]
            public CryptoDispatcher.LicenseRecord GetNodeAt(int index) => (CryptoDispatcher.LicenseRecord)FetchNodeAt(table, index);

            [System.Runtime.CompilerServices.SpecialName]
            public CryptoDispatcher.LicenseRecord GetNodeByName(string nodeName) => (CryptoDispatcher.LicenseRecord)FetchByName(table, nodeName);

            public CryptoDispatcher.LicenseRecord GetAt(int index) => GetNodeAt(index);

            public CryptoDispatcher.LicenseRecord GetItem(int index) => GetNodeAt(index);

            /// <summary>The section of that name, or null.</summary>
            public CryptoDispatcher.LicenseRecord GetRecord(string nodeName) => GetNodeByName(nodeName);

            public CryptoDispatcher.LicenseRecord gY5hdOvaog(string nodeName) => GetNodeByName(nodeName);

            public int Count
            {
                get => CountEntries(table);
            }
            public object SyncRoot
            {
                get => GetSyncRoot(table);
            }
            public bool IsSynchronized
            {
                get => GetIsSynchronized(table);
            }
            /// <summary>
            /// A name that is already present is rejected with an ArgumentException, whose message
            /// comes from a resolved text token. A null node throws NullReferenceException when
            /// node.Name is read.
            /// </summary>
            public void AddNode(CryptoDispatcher.LicenseRecord node)
            {
                if (!ContainsKey(table, node.Name))
                {
                    ((CryptoDispatcher.IndexedDictionary)table).Add(node.Name, node);
                    return;
                }
                throw new ArgumentException((string)GetErrorText(27986));
            }

            /// <summary>
            /// Hands the name straight to the table without first checking that it is present.
            /// </summary>
            public void RemoveNode(string nodeName)
            {
                ((CryptoDispatcher.IndexedDictionary)table).Remove(nodeName);
            }

            /// <summary>
            /// Copies using the table's own CopyTo, so the element layout and bounds checks are the
            /// ones that table defines.
            /// </summary>
            public void CopyTo(Array array, int index)
            {
                CopyTable(table, array, index);
            }

            public void CopyNodesTo(CryptoDispatcher.LicenseRecord[] nodes, int index)
            {
                ((CryptoDispatcher.IndexedDictionary)table).CopyTo(nodes, index);
            }

            public IEnumerator GetEnumerator() => (IEnumerator)GetTableEnumerator(table);

            /// <summary>
            /// The two setup calls run before the table is created, in the same order as in
            /// LicenseRecord.
            /// </summary>
            public LicenseRecordList()
            {
                EnsureRuntimeLoaded();
                InitializeSettings();
                table = new CryptoDispatcher.IndexedDictionary();
            }

            internal static object FetchNodeAt(object source, int index) => ((CryptoDispatcher.IndexedDictionary)source).EntryAt(index);

            internal static object FetchByName(object source, object key) => ((CryptoDispatcher.IndexedDictionary)source)[key];

            internal static int CountEntries(object source) => ((CryptoDispatcher.IndexedDictionary)source).Count;

            internal static object GetSyncRoot(object source) => ((CryptoDispatcher.IndexedDictionary)source).SyncRoot;

            internal static bool GetIsSynchronized(object source) => ((CryptoDispatcher.IndexedDictionary)source).IsSynchronized;

            internal static bool ContainsKey(object source, object key) => ((CryptoDispatcher.IndexedDictionary)source).Contains(key);

            internal static object GetErrorText(int token) => Localization.StringTable.hlkq7NtrdK(token);

            internal static void CopyTable(object source, object array, int index) => ((CryptoDispatcher.IndexedDictionary)source).CopyTo((Array)array, index);

            internal static object GetTableEnumerator(object source) => ((CryptoDispatcher.IndexedDictionary)source).iMPnJDXlis();

            internal static void EnsureRuntimeLoaded()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void InitializeSettings()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }
        }

        internal partial class IConfigWriter : IDisposable
        {
            private int indentLevel;
            private bool isClosed;
            private CryptoDispatcher.ParseState section;
            private char currentChar;
            private char keyValueSeparator;
            private object sectionName;
            private object newLine;
            private object buffer;
            private object lineText;
            private bool disposed;
            /// <summary>
            /// Static, so a single writer reference is shared by all instances.
            /// </summary>
            internal static object activeWriter;
        }
    }
}
