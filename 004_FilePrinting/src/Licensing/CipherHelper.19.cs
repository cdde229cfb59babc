using System;
using System.IO;
using System.Collections;

namespace Licensing
{
    internal sealed partial class CipherHelper
    {
        internal partial class ConfigTokenReader : IDisposable
        {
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

            private void SkipLine()
            {
                int ch;
                do
                {
                    ch = ReadChar();
                }
                while (!IsLineTerminator(ch));
            }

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

            private int PeekChar() => ((TextReader)pendingText).Peek();

            private bool MatchesNewline(int ch) => FindChar((char[])buffer, ch);

            private bool MatchesDelimiter(int ch) => FindChar((char[])delimiters, ch);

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

            private bool IsWhitespace(int ch)
            {
                if (ch == 32 || ch == 9 || ch == 13)
                {
                    return true;
                }
                return ch == 10;
            }

            private void SkipWhitespace()
            {
                while (IsWhitespace(PeekChar()) && !IsLineTerminator(PeekChar()))
                {
                    ReadChar();
                }
            }

            private bool IsLineTerminator(int ch)
            {
                if (ch == 10)
                {
                    return true;
                }
                return ch == -1;
            }

            internal static bool IsInstanceNull() => cachedReader == null;

            internal static CipherHelper.ConfigTokenReader CurrentInstance() => (CipherHelper.ConfigTokenReader)cachedReader;

            internal static void EnsureRuntimeReady()
            {
                Localization.StringTable.FIhqKk7tvL();
            }

            internal static void EnsureSettingsLoaded()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }

            internal static void DisposeInstance(object reader, bool disposing) => ((CipherHelper.ConfigTokenReader)reader).Dispose(disposing);

            internal static object ResolveToken(int token) => Localization.StringTable.hlkq7NtrdK(token);
        }

        internal sealed class ConfigNode
        {
            private object children;
            private object name;
            private object comment;
            private int changeCount;

            public ConfigNode(string nodeName, string nodeComment)
            {
                Localization.StringTable.FIhqKk7tvL();
                EnsureLoaded();
                children = new CipherHelper.IndexedDictionary();
                name = "";
                name = nodeName;
                comment = nodeComment;
            }

            public ConfigNode(string nodeName) : this(nodeName, null)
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

            public string GetChildValue(string key)
            {
                string result = null;
                if (HasChild(key))
                {
                    CipherHelper.ConfigItem item = (CipherHelper.ConfigItem)LookupChild(children, key);
                    result = (string)ReadEntryValue(item);
                }
                return result;
            }

            public CipherHelper.ConfigItem GetEntry(int index) => (CipherHelper.ConfigItem)ItemAt(children, index);

            public string[] ChildNames()
            {
                ArrayList arrayList = new ArrayList();
                CipherHelper.ConfigItem item = null;
                for (int i = 0; i < CountOf(children); i++)
                {
                    item = (CipherHelper.ConfigItem)ItemAt(children, i);
                    if (GetEntryKind(item) == CipherHelper.EntryKind.Key)
                    {
                        arrayList.Add(GetEntryName(item));
                    }
                }
                string[] array = new string[arrayList.Count];
                arrayList.CopyTo(array, 0);
                return array;
            }

            public bool HasChild(string key) => !(LookupChild(children, key) == null);

            public void SetChild(string key, string value, string itemComment)
            {
                CipherHelper.ConfigItem item;
                if (HasChild(key))
                {
                    item = (CipherHelper.ConfigItem)LookupChild(children, key);
                    item.SetValue(value);
                    SetEntryAnnotation(item, itemComment);
                    return;
                }
                item = new CipherHelper.ConfigItem(key, value, CipherHelper.EntryKind.Key, itemComment);
                AddToTable(children, key, item);
            }

            public void SetEntryValue(string key, string value)
            {
                CipherHelper.ConfigItem item;
                if (HasChild(key))
                {
                    item = (CipherHelper.ConfigItem)((CipherHelper.IndexedDictionary)children)[key];
                    AppendEntryLine(item, value);
                    SetEntryAnnotation(item, comment);
                    return;
                }
                item = new CipherHelper.ConfigItem(key, value, CipherHelper.EntryKind.Key, null);
                AddToTable(children, key, item);
            }

            public void AddUniqueChild(string itemComment)
            {
                string key = HyssopHolder.ryXGpoxEI(ResolveText(27966), changeCount, HyssopHolder.Instance);
                CipherHelper.ConfigItem item = new CipherHelper.ConfigItem(key, null, CipherHelper.EntryKind.Comment, itemComment);
                AddToTable(children, key, item);
                changeCount++;
            }

            public void AddDefaultChild()
            {
                AddUniqueChild(null);
            }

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

            internal static int CountOf(object table) => ((CipherHelper.IndexedDictionary)table).Count;

            internal static object LookupChild(object table, object key) => ((CipherHelper.IndexedDictionary)table)[key];

            internal static object ReadEntryValue(object item) => ((CipherHelper.ConfigItem)item).GetValue();

            internal static object ItemAt(object table, int index) => ((CipherHelper.IndexedDictionary)table).EntryAt(index);

            internal static CipherHelper.EntryKind GetEntryKind(object item) => ((CipherHelper.ConfigItem)item).GetKind();

            internal static object GetEntryName(object item) => ((CipherHelper.ConfigItem)item).Name;

            internal static void SetEntryAnnotation(object item, object text) => ((CipherHelper.ConfigItem)item).SetComment((string)text);

            internal static void AddToTable(object table, object key, object item) => ((CipherHelper.IndexedDictionary)table).Add(key, item);

            internal static void AppendEntryLine(object item, object value) => ((CipherHelper.ConfigItem)item).SetValue((string)value);

            internal static object ResolveText(int token) => Localization.StringTable.hlkq7NtrdK(token);

            internal static void RemoveFromTable(object table, object key) => ((CipherHelper.IndexedDictionary)table).Remove(key);
        }

        [System.Reflection.DefaultMember("Item")]
        internal class ConfigCollection : ICollection, IEnumerable
        {
            private object table;

            [System.Runtime.CompilerServices.SpecialName]
            public CipherHelper.ConfigNode GetNodeAt(int index) => (CipherHelper.ConfigNode)FetchNodeAt(table, index);

            [System.Runtime.CompilerServices.SpecialName]
            public CipherHelper.ConfigNode GetNodeByName(string nodeName) => (CipherHelper.ConfigNode)FetchByName(table, nodeName);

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
            public void AddNode(CipherHelper.ConfigNode node)
            {
                if (!ContainsKey(table, node))
                {
                    ((CipherHelper.IndexedDictionary)table).Add(node.Name, node);
                    return;
                }
                throw new ArgumentException((string)GetErrorText(27986));
            }

            public void RemoveNode(string nodeName)
            {
                ((CipherHelper.IndexedDictionary)table).Remove(nodeName);
            }

            public void CopyTo(Array array, int index)
            {
                CopyTable(table, array, index);
            }

            public void CopyNodesTo(CipherHelper.ConfigNode[] nodes, int index)
            {
                ((CipherHelper.IndexedDictionary)table).CopyTo(nodes, index);
            }

            public IEnumerator GetEnumerator() => (IEnumerator)GetTableEnumerator(table);

            public ConfigCollection()
            {
                EnsureRuntimeLoaded();
                InitializeSettings();
                table = new CipherHelper.IndexedDictionary();
            }

            internal static object FetchNodeAt(object source, int index) => ((CipherHelper.IndexedDictionary)source).EntryAt(index);

            internal static object FetchByName(object source, object key) => ((CipherHelper.IndexedDictionary)source)[key];

            internal static int CountEntries(object source) => ((CipherHelper.IndexedDictionary)source).Count;

            internal static object GetSyncRoot(object source) => ((CipherHelper.IndexedDictionary)source).SyncRoot;

            internal static bool GetIsSynchronized(object source) => ((CipherHelper.IndexedDictionary)source).IsSynchronized;

            internal static bool ContainsKey(object source, object key) => ((CipherHelper.IndexedDictionary)source).Contains(key);

            internal static object GetErrorText(int token) => Localization.StringTable.hlkq7NtrdK(token);

            internal static void CopyTable(object source, object array, int index) => ((CipherHelper.IndexedDictionary)source).CopyTo((Array)array, index);

            internal static object GetTableEnumerator(object source) => ((CipherHelper.IndexedDictionary)source).iMPnJDXlis();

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
            private CipherHelper.ParseState section;
            private char currentChar;
            private char keyValueSeparator;
            private object sectionName;
            private object newLine;
            private object buffer;
            private object lineText;
            private bool disposed;
            internal static object activeWriter;
        }
    }
}
