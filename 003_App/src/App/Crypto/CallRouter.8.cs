using System;
using System.Collections;
using System.IO;
using System.Text;

namespace App.Crypto
{
    internal sealed partial class CallRouter
    {
        internal class ConfigBuilder : IDisposable
        {
            private int indentLevel;
            private bool quoteStrings;
            private WriterState state;
            private char delimiter;
            private char keyValueSeparator;
            private TextWriter writer;
            private string newLine;
            private StringBuilder buffer;
            private Stream baseStream;
            private bool disposed;

            public int Indent
            {
                get
                {
                    return indentLevel;
                }
                set
                {
                    if (value < 0)
                    {
                        throw new ArgumentException(GetResourceString(3706));
                    }
                    indentLevel = value;
                    buffer.Remove(0, buffer.Length);
                    for (int i = 0; i < value; i++)
                    {
                        buffer.Append(' ');
                    }
                }
            }

            public bool QuoteStrings
            {
                get
                {
                    return quoteStrings;
                }
                set
                {
                    quoteStrings = value;
                }
            }

            public WriterState State
            {
                get
                {
                    return state;
                }
            }

            public char Delimiter
            {
                get
                {
                    return delimiter;
                }
                set
                {
                    delimiter = value;
                }
            }

            public char KeyValueSeparator
            {
                get
                {
                    return keyValueSeparator;
                }
                set
                {
                    keyValueSeparator = value;
                }
            }

            public Stream BaseStream
            {
                get
                {
                    return baseStream;
                }
            }

            public ConfigBuilder(TextWriter textWriter)
            {
                StringLookup.Strings.Initialize();
                InitializeDependencies();
                delimiter = ';';
                keyValueSeparator = '=';
                newLine = GetResourceString(3764);
                buffer = new StringBuilder();
                writer = textWriter;
                StreamWriter streamWriter = textWriter as StreamWriter;
                if (streamWriter != null)
                {
                    baseStream = streamWriter.BaseStream;
                }
            }

            public void Close()
            {
                writer.Close();
                state = WriterState.Closed;
            }

            public void WriteNewLine()
            {
                writer.Flush();
            }

            public override string ToString()
            {
                return writer.ToString();
            }

            public void WriteKey(string name)
            {
                EnsureNotClosed();
                state = WriterState.Section;
                WriteRaw(GetResourceString(3772) + name + GetResourceString(3778));
            }

            public void WriteEntry(string name, string comment)
            {
                EnsureNotClosed();
                state = WriterState.Section;
                WriteRaw(GetResourceString(3772) + name + GetResourceString(3778) + FormatEntryValue(comment));
            }

            public void WriteQuotedEntry(string key, string value)
            {
                EnsureWritable();
                object[] obj = new object[5]
                {
                    key,
                    GetResourceString(544),
                    keyValueSeparator,
                    GetResourceString(544),
                    QuoteIfNeeded(value)
                };
                WriteRaw(string.Concat(obj));
            }

            public void WriteEntryWithSuffix(string key, string value, string comment)
            {
                EnsureWritable();
                object[] obj = new object[6]
                {
                    key,
                    GetResourceString(544),
                    keyValueSeparator,
                    GetResourceString(544),
                    QuoteIfNeeded(value),
                    FormatEntryValue(comment)
                };
                WriteRaw(string.Concat(obj));
            }

            public void WriteEmpty()
            {
                EnsureNotClosed();
                if (state == WriterState.Start)
                {
                    state = WriterState.BeforeFirstSection;
                }
                WriteRaw("");
            }

            public void WriteEmpty(string comment)
            {
                EnsureNotClosed();
                if (state == WriterState.Start)
                {
                    state = WriterState.BeforeFirstSection;
                }
                if (comment == null)
                {
                    WriteRaw("");
                }
                else
                {
                    WriteRaw(char.ToString(delimiter) + GetResourceString(544) + comment);
                }
            }

            public void Dispose()
            {
                Dispose(true);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposed)
                {
                    return;
                }
                writer.Close();
                if (baseStream != null)
                {
                    baseStream.Close();
                }
                disposed = true;
                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }
            }

            private string QuoteIfNeeded(string value)
            {
                if (!quoteStrings)
                {
                    return EscapeQuotes(value);
                }
                return EscapeQuotes('"' + value + '"');
            }

            private void EnsureWritable()
            {
                EnsureNotClosed();
                switch (state)
                {
                    case WriterState.Start:
                    case WriterState.BeforeFirstSection:
                        throw new InvalidOperationException(GetResourceString(3784));
                    case WriterState.Section:
                        return;
                    case WriterState.Closed:
                        throw new InvalidOperationException(StringLookup.Strings.Get(3846));
                }
            }

            private void EnsureNotClosed()
            {
                if (state != WriterState.Closed)
                {
                    return;
                }
                throw new InvalidOperationException(GetResourceString(3846));
            }

            private string FormatEntryValue(string comment)
            {
                if (comment == null)
                {
                    return "";
                }
                object[] array = new object[4];
                array[0] = GetResourceString(544);
                array[1] = delimiter;
                array[2] = GetResourceString(544);
                array[3] = comment;
                return string.Concat(array);
            }

            private void WriteToWriter(string text)
            {
                writer.Write(buffer.ToString() + text);
            }

            private void WriteRaw(string text)
            {
                WriteToWriter(text + newLine);
            }

            private string EscapeQuotes(string value)
            {
                return value.Replace(GetResourceString(3890), "");
            }

            static ConfigBuilder()
            {
                StringLookup.Strings.Initialize();
                InitializeStatics();
            }

            internal static string GetResourceString(int id)
            {
                return StringLookup.Strings.Get(id);
            }

            internal static void InitializeDependencies()
            {
                ModuleLoader.ComponentInitializer.Initialize();
            }

            internal static void InitializeStatics()
            {
                InitializationHost.TypeInitializer.Initialize();
            }
        }

        internal sealed partial class DictionaryWrapper : IDictionary, ICollection, IEnumerable
        {
            private object inner;

            private object entries;

            private static object sharedState;

            public int Count
            {
                get
                {
                    return ((ArrayList)entries).Count;
                }
            }

            public bool IsFixedSize
            {
                get
                {
                    return false;
                }
            }

            public bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }

            public bool IsSynchronized
            {
                get
                {
                    return false;
                }
            }

            public object GetValueAt(int index)
            {
                DictionaryEntry dictionaryEntry = (DictionaryEntry)((ArrayList)entries)[index];
                return dictionaryEntry.Value;
            }

            public void SetValueAt(int index, object value)
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException((string)GetResourceString(3896));
                }
                object key = ((DictionaryEntry)((ArrayList)entries)[index]).Key;
                ((ArrayList)entries)[index] = new DictionaryEntry(key, value);
                ((IDictionary)inner)[key] = value;
            }

            public object this[object key]
            {
                get
                {
                    return ((IDictionary)inner)[key];
                }
                set
                {
                    if (((IDictionary)inner).Contains(key))
                    {
                        ((IDictionary)inner)[key] = value;
                        ((ArrayList)entries)[IndexOfKey(key)] = new DictionaryEntry(key, value);
                    }
                    else
                    {
                        Add(key, value);
                    }
                }
            }
        }
    }
}
