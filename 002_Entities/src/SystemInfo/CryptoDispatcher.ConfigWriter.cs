/*
 * Writes indented, line-based key/value text to a wrapped TextWriter, alongside an
 * insertion-ordered dictionary. In IConfigWriter, every public write goes through WriteLine and
 * Append, which prefix the current indent buffer and add the stored newline literal. A ParseState
 * field enforces call order: blank and comment lines move Start to BeforeFirstSection, header
 * lines set Section, and key lines are refused until a header has been written. Once Flush sets
 * Closed, every write throws. IndexedDictionary keeps a hashtable for lookup and a parallel list
 * of DictionaryEntry values that holds insertion order, and its setters update both together.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
namespace SystemInfo
{
	internal sealed partial class CryptoDispatcher
	{
		internal partial class IConfigWriter : IDisposable
		{
			public int Indent()
			{
				return indentLevel;
			}

			/// <summary>
			/// Rebuilds the buffer from empty so it holds exactly value spaces, for example
			/// Indent(3) gives three spaces before every later line; negative values throw and
			/// leave the old indent in place.
			/// </summary>
			public void Indent(int value)
			{
				if (value < 0)
				{
					throw new ArgumentException(Localization.StringTable.hlkq7NtrdK(28040));
				}
				indentLevel = value;
				((StringBuilder)buffer).Remove(0, ((StringBuilder)buffer).Length);
				for (int i = 0; i < value; i++)
				{
					((StringBuilder)buffer).Append(' ');
				}
			}

			/// <summary>
			/// The value read here also decides whether Quote wraps values in double quotes.
			/// </summary>
			public bool QuoteAll()
			{
				return isClosed;
			}

			public void QuoteAll(bool value)
			{
				isClosed = value;
			}

			public ParseState State()
			{
				return section;
			}

			public char FieldSeparator()
			{
				return currentChar;
			}

			public void FieldSeparator(char value)
			{
				currentChar = value;
			}

			public char KeyValueSeparator()
			{
				return keyValueSeparator;
			}

			public void KeyValueSeparator(char value)
			{
				keyValueSeparator = value;
			}

			public Stream BaseStream()
			{
				return (Stream)lineText;
			}

			public IConfigWriter(TextWriter writer)
			{
				EnsureInitialized();
				ConfigureRuntime();
				currentChar = ';';
				keyValueSeparator = '=';
				newLine = (string)GetLiteral(1088);
				buffer = new StringBuilder();
				sectionName = writer;
				// The base stream is kept only when the writer is a StreamWriter, so BaseStream
				// returns null otherwise and Dispose then closes only the writer.
				StreamWriter streamWriter = writer as StreamWriter;
				if (streamWriter != null)
				{
					lineText = streamWriter.BaseStream;
				}
			}

			/// <summary>
			/// Closes the writer rather than flushing it and moves to Closed, so every later write
			/// throws; EndLine is the method that flushes.
			/// </summary>
			public void Flush()
			{
				((TextWriter)sectionName).Close();
				section = ParseState.Closed;
			}

			public void EndLine()
			{
				((TextWriter)sectionName).Flush();
			}

			public override string ToString()
			{
				return sectionName.ToString();
			}

			/// <summary>
			/// Only a Closed state is rejected, so a header line may start the output or follow any
			/// other line.
			/// </summary>
			public void WriteField(string name)
			{
				ValidateState();
				section = ParseState.Section;
				WriteLine(string.Concat(Localization.StringTable.hlkq7NtrdK(28098), name, (string)GetLiteral(28104)));
			}

			public void WriteKeyValue(string name, string comment)
			{
				ValidateState();
				section = ParseState.Section;
				WriteLine(string.Concat((string)GetLiteral(28098), name, Localization.StringTable.hlkq7NtrdK(28104), FormatValue(comment)));
			}

			/// <summary>
			/// With the default separator this emits the key, the 2872 literal, '=', the literal
			/// again and the quoted value; EnsureState throws unless a header line came first.
			/// </summary>
			public void WriteAssignment(string key, string value)
			{
				EnsureState();
				object[] array = new object[5];
				array[0] = key;
				array[1] = GetLiteral(2872);
				array[2] = keyValueSeparator;
				array[3] = GetLiteral(2872);
				array[4] = Quote(value);
				WriteLine(string.Concat(array));
			}

			/// <summary>
			/// Same layout as WriteAssignment, with any trailing comment from FormatValue appended
			/// after the value.
			/// </summary>
			public void WriteEntry(string key, string value, string comment)
			{
				EnsureState();
				object[] array = new object[6];
				array[0] = key;
				array[1] = GetLiteral(2872);
				array[2] = keyValueSeparator;
				array[3] = Localization.StringTable.hlkq7NtrdK(2872);
				array[4] = Quote(value);
				array[5] = FormatValue(comment);
				WriteLine(string.Concat(array));
			}

			public void WriteEmptyLine()
			{
				ValidateState();
				if (section == ParseState.Start)
				{
					section = ParseState.BeforeFirstSection;
				}
				WriteLine("");
			}

			/// <summary>
			/// A null comment gives a blank line; otherwise the line starts with the FieldSeparator
			/// character, ';' by default.
			/// </summary>
			public void WriteSeparator(string comment)
			{
				ValidateState();
				if (section == ParseState.Start)
				{
					section = ParseState.BeforeFirstSection;
				}
				if (comment == null)
				{
					WriteLine("");
					return;
				}
				WriteLine(string.Concat(currentChar, Localization.StringTable.hlkq7NtrdK(2872), comment));
			}

			public void Dispose()
			{
				DisposeInstance(this, true);
			}

			/// <summary>
			/// The disposed flag makes repeated calls harmless, because the writer and stream are
			/// closed only once.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposed)
				{
					return;
				}
				((TextWriter)sectionName).Close();
				if (lineText != null)
				{
					((Stream)lineText).Close();
				}
				disposed = true;
				if (disposing)
				{
					GC.SuppressFinalize(this);
				}
			}

			/// <summary>
			/// The quote removal runs on the value after it has been wrapped.
			/// </summary>
			private string Quote(string value)
			{
				if (isClosed)
				{
					return EscapeQuotes(string.Concat('"', value, '"'));
				}
				return EscapeQuotes(value);
			}

			/// <summary>
			/// Key lines are allowed only in the Section state; Start, BeforeFirstSection and
			/// Closed each throw.
			/// </summary>
			private void EnsureState()
			{
				ValidateState();
				switch (section)
				{
				case ParseState.Start:
				case ParseState.BeforeFirstSection:
					throw new InvalidOperationException(Localization.StringTable.hlkq7NtrdK(28110));
				case ParseState.Closed:
					throw new InvalidOperationException(Localization.StringTable.hlkq7NtrdK(28172));
				}
			}

			private void ValidateState()
			{
				if (section == ParseState.Closed)
				{
					throw new InvalidOperationException((string)GetLiteral(28172));
				}
			}

			/// <summary>
			/// A null comment adds nothing, so the line ends right after the value.
			/// </summary>
			private string FormatValue(string comment)
			{
				if (comment == null)
				{
					return "";
				}
				return string.Concat(new object[] { GetLiteral(2872), currentChar, GetLiteral(2872), comment });
			}

			/// <summary>
			/// The indent buffer is written in front of each text, so changing Indent affects only
			/// lines written afterwards.
			/// </summary>
			private void Append(string text)
			{
				((TextWriter)sectionName).Write(((StringBuilder)buffer).ToString() + text);
			}

			private void WriteLine(string text)
			{
				Append(text + (string)newLine);
			}

			private string EscapeQuotes(string value)
			{
				return value.Replace(Localization.StringTable.hlkq7NtrdK(28216), "");
			}

			internal static void EnsureInitialized()
			{
				Localization.StringTable.FIhqKk7tvL();
			}

			internal static void ConfigureRuntime()
			{
				Bootstrapper.Initializer.k998bJqzh5uKx();
			}

			internal static object GetLiteral(int id)
			{
				return Localization.StringTable.hlkq7NtrdK(id);
			}

			internal static void DisposeInstance(object instance, bool disposing)
			{
				((IConfigWriter)instance).Dispose(disposing);
			}
		}

		internal sealed partial class IndexedDictionary : IDictionary, ICollection, IEnumerable
		{
			private object hashtable;

			private object entryList;

			private static object defaultSlot;

			public int Count
			{
				get
				{
					return ((IList)entryList).Count;
				}
			}

			public bool IsFixedSize => false;

			public bool IsReadOnly => false;

			public bool IsSynchronized => false;

			/// <summary>
			/// The getter reads only the hashtable. The setter updates both stores in place for an
			/// existing key, keeping its position, and appends a new key through Add.
			/// </summary>
			public object this[object key]
			{
				get
				{
					return ((IDictionary)hashtable)[key];
				}
				set
				{
					if (((IDictionary)hashtable).Contains(key))
					{
						((IDictionary)hashtable)[key] = value;
						((IList)entryList)[IndexOfKey(key)] = new DictionaryEntry(key, value);
					}
					else
					{
						Add(key, value);
					}
				}
			}

			/// <summary>
			/// Returns a new ArrayList of keys in insertion order, so changes made to it do not
			/// reach the dictionary.
			/// </summary>
			public ICollection Keys
			{
				get
				{
					ArrayList arrayList = new ArrayList();
					for (int i = 0; i < ((IList)entryList).Count; i++)
					{
						arrayList.Add(((DictionaryEntry)((IList)entryList)[i]).Key);
					}
					return arrayList;
				}
			}

			/// <summary>
			/// There is no range check here, so a bad index fails in the list indexer.
			/// </summary>
			public object EntryAt(int index)
			{
				DictionaryEntry dictionaryEntry = (DictionaryEntry)((IList)entryList)[index];
				return dictionaryEntry.Value;
			}

			/// <summary>
			/// Keeps the existing key at that position and writes the new value to both the list
			/// and the hashtable so lookups by key match lookups by position.
			/// </summary>
			public void EntryAt(int index, object value)
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException((string)GetResourceString(10706));
				}
				DictionaryEntry dictionaryEntry = (DictionaryEntry)((IList)entryList)[index];
				object key = dictionaryEntry.Key;
				((IList)entryList)[index] = new DictionaryEntry(key, value);
				((IDictionary)hashtable)[key] = value;
			}
		}
	}
}
