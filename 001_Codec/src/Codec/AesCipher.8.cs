/*
 * Writes a line-oriented text format of sections, key/value attributes and entries through a
 * TextWriter, and keeps an insertion-ordered dictionary. CsvWriter tracks a WriterState:
 * WriteField and WriteKeyValue move it to Section, which WriteAttribute and WriteNamedAttribute
 * require, while WriteBlankLine and WriteEntry only move Start to Preamble. Each row goes through
 * WriteRow, which appends newLine and hands the text to WriteBuffered together with text taken
 * from the shared indent buffer. OrderedDictionary keeps every pair twice, in a Hashtable for
 * lookup by key and in an ArrayList of DictionaryEntry for order, and its setters update both.
 */
using global::System;
using global::System.Collections;
using global::System.IO;
using global::System.Runtime.CompilerServices;
using global::System.Text;

namespace Codec
{
	internal sealed partial class AesCipher
	{
		internal class CsvWriter : IDisposable
		{
			/// <summary>
			/// Kept non-negative by the Indent setter; the buffer is rebuilt from it on every set.
			/// </summary>
			private int indentLevel;

			private bool quoteAll;

			private WriterState state;

			private char separator;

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
					// A negative level is rejected before any state changes, so indentLevel and
					// buffer are left as they were.
					if (value < 0)
					{
						throw new ArgumentException((string)LookupString(3280));
					}
					indentLevel = value;
					// Resets the buffer before refilling it, so setting 3 and then 1 leaves one
					// indent character rather than four.
					InstanceHolder002.RLWHL8tkB(buffer, 0, InstanceHolder116.RLWHL8tkB(buffer, InstanceHolder116.Slot3), InstanceHolder002.Slot1);
					// Passes one space per level to the buffer helper, so Indent = 3 makes three
					// calls and 0 makes none.
					for (int o = 0; o < value; o++)
					{
						InstanceHolder076.RLWHL8tkB(buffer, ' ', InstanceHolder076.Slot1);
					}
				}
			}

			public bool QuoteAll
			{
				get
				{
					return quoteAll;
				}
				set
				{
					quoteAll = value;
				}
			}

			public WriterState State
			{
				get
				{
					return state;
				}
			}

			public char Separator
			{
				get
				{
					return separator;
				}
				set
				{
					separator = value;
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

			public CsvWriter(TextWriter e)
			{
				InitializeLibrary();
				Bootstrap.GlobalSettings.Bs1B4FyzuRXcS();
				// Default separators; both can be changed later through Separator and
				// KeyValueSeparator.
				separator = ';';
				keyValueSeparator = '=';
				newLine = AesProvider.StringTable.L3hoFlcqP6(3338);
				buffer = new StringBuilder();
				writer = e;
				// Only a StreamWriter supplies baseStream; for any other TextWriter it stays null,
				// and Dispose checks for that.
				StreamWriter val = e as StreamWriter;
				if (val != null)
				{
					baseStream = InstanceHolder023.RLWHL8tkB(val, InstanceHolder023.Slot2);
				}
			}

			public void Close()
			{
				InstanceHolder039.RLWHL8tkB(writer, InstanceHolder039.Slot6);
				// Once Closed, VerifyOpen makes every later write method throw.
				state = WriterState.Closed;
			}

			public void Flush()
			{
				InstanceHolder039.RLWHL8tkB(writer, InstanceHolder039.Slot9);
			}

			public override string ToString()
			{
				return InstanceHolder035.RLWHL8tkB(writer, InstanceHolder035.Slot5);
			}

			public void WriteField(string e)
			{
				VerifyOpen();
				// Section is the only state in which VerifyWritable lets attribute rows through.
				state = WriterState.Section;
				WriteRow(InstanceHolder120.RLWHL8tkB(AesProvider.StringTable.L3hoFlcqP6(3346), e, (string)LookupString(3352), InstanceHolder120.Slot1));
			}

			public void WriteKeyValue(string e, string o)
			{
				VerifyOpen();
				state = WriterState.Section;
				// A null value adds nothing after the key, because JoinWithSeparator returns an
				// empty string for null.
				WriteRow(InstanceHolder027.RLWHL8tkB((string)LookupString(3346), e, (string)LookupString(3352), JoinWithSeparator(o), InstanceHolder027.Slot1));
			}

			public void WriteAttribute(string e, string o)
			{
				// Throws while the state is still Start or Preamble, so at least one WriteField or
				// WriteKeyValue must come first.
				VerifyWritable();
				WriteRow(InstanceHolder082.RLWHL8tkB(new object[5]
				{
					e,
					LookupString(118),
					keyValueSeparator,
					LookupString(118),
					FormatValue(o)
				}, InstanceHolder082.Slot1));
			}

			public void WriteNamedAttribute(string e, string o, string t)
			{
				VerifyWritable();
				WriteRow(InstanceHolder082.RLWHL8tkB(new object[6]
				{
					e,
					LookupString(118),
					keyValueSeparator,
					LookupString(118),
					FormatValue(o),
					JoinWithSeparator(t)
				}, InstanceHolder082.Slot1));
			}

			public void WriteBlankLine()
			{
				VerifyOpen();
				// Leaves a Section state untouched, so blank lines and entries inside a section
				// don't block later attributes.
				if (state == WriterState.Start)
				{
					state = WriterState.Preamble;
				}
				WriteRow("");
			}

			public void WriteEntry(string e)
			{
				VerifyOpen();
				if (state == WriterState.Start)
				{
					state = WriterState.Preamble;
				}
				// A null entry writes an empty row instead of a separator-prefixed one.
				if ((object)e == null)
				{
					WriteRow("");
					return;
				}
				WriteRow(InstanceHolder033.RLWHL8tkB((object)separator, LookupString(118), e, InstanceHolder033.Slot1));
			}

			public void Dispose()
			{
				DisposeObject(this, true);
			}

			protected virtual void Dispose(bool e)
			{
				// The flag makes a second Dispose do nothing, so the writer and stream get the
				// helper call only once.
				if (!disposed)
				{
					InstanceHolder039.RLWHL8tkB(writer, InstanceHolder039.Slot6);
					if (baseStream != null)
					{
						InstanceHolder039.RLWHL8tkB(baseStream, InstanceHolder039.Slot2);
					}
					disposed = true;
					if (e)
					{
						InstanceHolder001.RLWHL8tkB(this, InstanceHolder001.Slot2);
					}
				}
			}

			private string FormatValue(string e)
			{
				if (quoteAll)
				{
					// With QuoteAll set, the value is wrapped in '"' characters first, and the
					// wrapped text is then passed to EscapeQuotes.
					return EscapeQuotes(InstanceHolder033.RLWHL8tkB((object)'"', e, (object)'"', InstanceHolder033.Slot1));
				}
				return EscapeQuotes(e);
			}

			private void VerifyWritable()
			{
				VerifyOpen();
				switch (state)
				{
				case WriterState.Start:
				case WriterState.Preamble:
					throw new InvalidOperationException((string)LookupString(3358));
				case WriterState.Closed:
					throw new InvalidOperationException(AesProvider.StringTable.L3hoFlcqP6(3420));
				}
			}

			private void VerifyOpen()
			{
				if (state == WriterState.Closed)
				{
					throw new InvalidOperationException((string)LookupString(3420));
				}
			}

			private string JoinWithSeparator(string e)
			{
				// Null yields an empty string, which lets callers append the result without
				// checking.
				if ((object)e == null)
				{
					return "";
				}
				// Builds the suffix from four parts in order: string 118, separator, string 118,
				// then the value.
				object[] o = new object[4];
				o[0] = LookupString(118);
				o[1] = separator;
				o[2] = LookupString(118);
				o[3] = e;
				return InstanceHolder082.RLWHL8tkB(o, InstanceHolder082.Slot1);
			}

			private void WriteBuffered(string e)
			{
				InstanceHolder006.RLWHL8tkB(writer, InstanceHolder151.RLWHL8tkB(InstanceHolder035.RLWHL8tkB(buffer, InstanceHolder035.Slot5), e, InstanceHolder151.Slot1), InstanceHolder006.pxUksh1oUS);
			}

			private void WriteRow(string e)
			{
				// Every row ends with newLine, including the empty rows from WriteBlankLine and a
				// null WriteEntry.
				WriteBuffered(InstanceHolder151.RLWHL8tkB(e, newLine, InstanceHolder151.Slot1));
			}

			private string EscapeQuotes(string e)
			{
				// Passes the value, string-table entry 3464 and an empty string to a single helper
				// call.
				return InstanceHolder026.RLWHL8tkB(e, (string)LookupString(3464), "", InstanceHolder026.Slot1);
			}

			static CsvWriter()
			{
				// The static constructor readies the string table before any instance or
				// LookupString use.
				InitializeLibrary();
				Loader.BootstrapTarget.kLjw4iIsCLsZtxc4lksN0j();
			}

			internal static object LookupString(int e)
			{
				return AesProvider.StringTable.L3hoFlcqP6(e);
			}

			internal static void InitializeLibrary()
			{
				AesProvider.StringTable.w65ov7siki();
			}

			internal static void InitializeBootstrap()
			{
				Bootstrap.GlobalSettings.Bs1B4FyzuRXcS();
			}

			/// <summary>
			/// Casts without checking the type, so any argument that is not a CsvWriter raises
			/// InvalidCastException.
			/// </summary>
			internal static void DisposeObject(object e, bool o)
			{
				((CsvWriter)e).Dispose(o);
			}
		}

		internal sealed partial class OrderedDictionary : IDictionary, ICollection, IEnumerable
		{
			private Hashtable hashtable;

			/// <summary>
			/// Holds DictionaryEntry items in insertion order; positions here are what GetEntryAt
			/// and SetEntryAt index.
			/// </summary>
			private ArrayList entries;

			private static OrderedDictionary cachedInstance;

			/// <summary>
			/// The count comes from the ordered list, which is why the two collections must stay in
			/// step.
			/// </summary>
			public int Count => InstanceHolder116.RLWHL8tkB(entries, InstanceHolder116.Slot6);

			public bool IsFixedSize => false;

			public bool IsReadOnly => false;

			public bool IsSynchronized => false;

			[SpecialName]
			public object GetEntryAt(int e)
			{
				DictionaryEntry val = (DictionaryEntry)InstanceHolder075.RLWHL8tkB(entries, e, InstanceHolder075.Slot1);
				return InstanceHolder103.RLWHL8tkB(ref val, InstanceHolder103.Slot1);
			}

			[SpecialName]
			public void SetEntryAt(int e, object o)
			{
				// Valid positions are 0 to Count - 1; for example, with 3 pairs, index 3 throws.
				if (e < 0 || e >= Count)
				{
					throw new ArgumentOutOfRangeException((string)ResolveString(3470));
				}
				DictionaryEntry val = (DictionaryEntry)InstanceHolder075.RLWHL8tkB(entries, e, InstanceHolder075.Slot1);
				// Keeps the existing key and replaces only the value, so neither structure gains
				// or loses a key.
				object obj = InstanceHolder103.RLWHL8tkB(ref val, InstanceHolder103.Slot2);
				InstanceHolder118.RLWHL8tkB(entries, e, (object)new DictionaryEntry(obj, o), InstanceHolder118.Slot1);
				InstanceHolder030.RLWHL8tkB(hashtable, obj, o, InstanceHolder030.Slot2);
			}

			public object this[object e]
			{
				get
				{
					return InstanceHolder072.RLWHL8tkB(hashtable, e, InstanceHolder072.Slot1);
				}
				set
				{
					// An existing key is updated in place at IndexOfKey, keeping its position; a
					// new key goes through Add.
					if (InstanceHolder029.RLWHL8tkB(hashtable, e, InstanceHolder029.Slot3))
					{
						InstanceHolder030.RLWHL8tkB(hashtable, e, value, InstanceHolder030.Slot2);
						InstanceHolder118.RLWHL8tkB(entries, IndexOfKey(e), (object)new DictionaryEntry(e, value), InstanceHolder118.Slot1);
					}
					else
					{
						Add(e, value);
					}
				}
			}

			public ICollection Keys
			{
				get
				{
					// Each call builds a fresh list of keys in insertion order, so changing the
					// returned list leaves the dictionary as it was.
					ArrayList val = new ArrayList();
					for (int num = 0; num < InstanceHolder116.RLWHL8tkB(entries, InstanceHolder116.Slot6); num++)
					{
						DictionaryEntry val2 = (DictionaryEntry)InstanceHolder075.RLWHL8tkB(entries, num, InstanceHolder075.Slot1);
						InstanceHolder153.RLWHL8tkB(val, InstanceHolder103.RLWHL8tkB(ref val2, InstanceHolder103.Slot2), InstanceHolder153.Slot1);
					}
					return val;
				}
			}
		}
	}
}
