/*
 * Reads and writes a sectioned text report kept in `buffer` (a Container2 of ConfigSource
 * sections) and `records` (header lines that sit outside any section), and defines the exception
 * for parse errors. WriteSections sends the stored header lines first, then each section and its
 * rows, to a TextReportWriter; SaveToFile sends the same output to a file. ParseSection fills
 * `buffer` and `records` from a RecordSource token stream, and CreateTokenReader sets up such a
 * reader for a ReaderMode. The static helpers at the end of BufferStream cast their object
 * arguments and forward them to the matching instance calls. ReportParseException can hold the
 * RecordSource it came from, so its message and serialized data can carry a line and column.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
namespace HardwareInfo {
	internal sealed partial class LicenseStore
	{
		internal sealed partial class BufferStream 
		{
			/// <summary>
			/// Writes everything through one TextReportWriter built over `output`, so the caller
			/// keeps ownership of `output` and must close it.
			/// </summary>
			public void WriteSections(TextWriter output)
			{
				TextReportWriter writer;
				ConfigSource section;
				Row row;
				int sectionIndex;
				
				writer = new TextReportWriter(output);
				// Header lines from `records` go out before any section, so they always lead the
				// output whatever their position in the parsed input.
				foreach (string header in records)
				{
					InvokeWriteHeader(writer, header);
				}
				for (sectionIndex = 0; sectionIndex < GetSectionCount(buffer); sectionIndex++)
				{
					section = buffer.P7ahfMV7wi(sectionIndex);
					// Each section opens with its name and the result of its own rKwhSrqP0R call.
					InvokeBeginSection(writer, GetSectionName(section), section.rKwhSrqP0R());
					int rowIndex = 0;
					for (rowIndex = 0;
					rowIndex < GetRowCount(section); rowIndex++)
					{
						row = (Row)GetRowCell(section, rowIndex);
						// Only `reg` and `ers` rows produce output: a `reg` row writes name,
						// Fkq8bQa1w3 result and value, and an `ers` row writes its value as a
						// header line; any other kind is skipped.
						switch (GetRowKind(row))
						{
							case RowKind.reg: 
								InvokeWriteRow(writer, GetRowName(row), row.Fkq8bQa1w3(), GetRowValue(row));
								break;
							case RowKind.ers: 
								InvokeWriteHeader(writer, GetRowValue(row));
								break;
						}
					}
				}
				// Called once after all sections, not once per section.
				InvokeEndSection(writer);
			}
			
			/// <summary>
			/// The StreamWriter(string) constructor creates the file or replaces an existing one.
			/// </summary>
			public void SaveToFile(string path)
			{
				StreamWriter writer = new StreamWriter(path);
				(this).WriteSections(writer);
				writer.Close();
			}
			
			/// <summary>
			/// Builds the report model from the reader: `add` tokens start sections, `reg` tokens
			/// add rows to the current section, and `ers` tokens become section cells or top-level
			/// headers.
			/// </summary>
			private void ParseSection(RecordSource reader)
			{
				bool inSection;
				ConfigSource section;
				
				SetReaderFlag(reader, false);
				// `inSection` stays false until the first `add` token, so `ers` tokens read before
				// it are stored in `records`.
				inSection = false;
				section = null;
				while (AtEndOfInput(reader))
				{
					switch (GetTokenKind(reader))
					{
						case RowKind.add: 
							inSection = true;
							// Calls AddSectionByName with the token name when gY5hdOvaog returns
							// non-null for that name; the new ConfigSource is added in either
							// case.
							if (buffer.gY5hdOvaog((string)GetParserName(reader)) != null)
							{
								AddSectionByName(buffer, GetParserName(reader));
							}
							// The new section becomes the target of the `reg` and `ers` tokens
							// that follow, until the next `add` token.
							section = new ConfigSource((string)GetParserName(reader), (string)GetParserValue(reader));
							AddSection(buffer, section);
							break;
						case RowKind.reg: 
							AppendRow(section, reader.Name, GetParserPosition(reader), GetParserValue(reader));
							break;
						case RowKind.ers: 
							if (inSection)
							{
								// The break here skips the `records.Add` below, so each `ers`
								// value goes to exactly one place.
								AppendCell(section, GetParserValue(reader));
								break;
							}
							records.Add(GetParserValue(reader));
							break;
					}
				}
				AdvanceParser(reader);
			}
			
			/// <summary>
			/// Creates a RecordSource over `input` and adjusts it for `mode`; any mode other than
			/// `debug` or `noval` leaves the reader's defaults unchanged.
			/// </summary>
			private RecordSource CreateTokenReader(TextReader input, ReaderMode mode)
			{
				RecordSource reader;
				
				reader = new RecordSource(input);
				switch (mode)
				{
					// Debug mode passes false to yRyDa4UvMJ (through SetParserFlag) and uses ':'
					// as the only separator.
					case ReaderMode.debug: 
						SetParserFlag(reader, false);
						SetSeparators(reader, new char[] {':'});
						break;
					case ReaderMode.noval: 
						// Noval mode also passes false to yRyDa4UvMJ, called directly here, and
						// turns on the trim flag.
						reader.yRyDa4UvMJ(false);
						SetTrimFlag(reader, true);
						break;
				}
				return reader;
			}
			
			/// <summary>
			/// Each helper below takes object parameters and casts them to the expected type, so a
			/// wrongly typed argument throws InvalidCastException at the call.
			/// </summary>
			internal static void InvokeWriteHeader(object writer, object text) => ((TextReportWriter)writer).fFhh4UOKEw((string)text);
			
			internal static object GetSectionName(object section) => ((ConfigSource)section).Name;
			
			internal static void InvokeBeginSection(object writer, object name, object value) => ((TextReportWriter)writer).Qqwhl7EFNn((string)name, (string)value);
			
			internal static object GetRowCell(object section, int index) => ((ConfigSource)section).N67DUt21SO(index);
			
			internal static RowKind GetRowKind(object row) => ((Row)row).TtO8Q2av2r();
			
			internal static object GetRowName(object row) => ((Row)row).Name;
			
			internal static object GetRowValue(object row) => ((Row)row).GX08GbLDCb();
			
			internal static void InvokeWriteRow(object writer, object name, object type, object value) => ((TextReportWriter)writer).WKZhKqMZwe((string)name, (string)type, (string)value);
			
			internal static int GetRowCount(object section) => ((ConfigSource)section).X7yhkgTpgi();
			
			internal static int GetSectionCount(object sections) => ((Container2)sections).Count;
			
			internal static void InvokeEndSection(object writer) => ((TextReportWriter)writer).dighLmaI0q();
			
			internal static void SetReaderFlag(object reader, bool value) => ((RecordSource)reader).C3yDFP5fJI(value);
			
			internal static RowKind GetTokenKind(object reader) => ((RecordSource)reader).Je2Djb5HTh();
			
			internal static object GetParserValue(object reader) => ((RecordSource)reader).wl4DuL9Dtc();
			
			internal static void AppendCell(object section, object value) => ((ConfigSource)section).vSZhZRQq8X((string)value);
			
			internal static object GetParserName(object reader) => ((RecordSource)reader).Name;
			
			internal static void AddSectionByName(object sections, object name) => ((Container2)sections).fCOhhgvNJx((string)name);
			
			internal static void AddSection(object sections, object section) => ((Container2)sections).OKDhDA8UJX((ConfigSource)section);
			
			internal static object GetParserPosition(object reader) => ((RecordSource)reader).D98DLMKctC();
			
			internal static void AppendRow(object section, object name, object position, object value) => ((ConfigSource)section).NafDcWZXfE((string)name, (string)position, (string)value);
			
			internal static bool AtEndOfInput(object reader) => ((RecordSource)reader).EPQ8Hep8Uy();
			
			internal static void AdvanceParser(object reader) => ((RecordSource)reader).nl589vw5oN();
			
			internal static void SetParserFlag(object reader, bool value) => ((RecordSource)reader).yRyDa4UvMJ(value);
			
			internal static void SetSeparators(object reader, object separators) => ((RecordSource)reader).osOD2gTsfk((char[])separators);
			
			internal static void SetTrimFlag(object reader, bool value) => ((RecordSource)reader).HHmDPeDaTp(value);
		}
		
		#pragma warning disable 1591
		
		[Serializable]
		internal sealed class ReportParseException 
		:SystemException
		{
			private RecordSource parser;
			private string detail;
			
			[System.Runtime.CompilerServices.SpecialName]
			public int ErrorColumn()
			{
				// Without an attached parser there is no position, so 0 stands for an unknown
				// column; ErrorLine does the same for the line.
				if (parser != null)
				{
					return GetColumnOf(parser);
				}
				return 0;
			}
			
			[System.Runtime.CompilerServices.SpecialName]
			public int ErrorLine()
			{
				if (parser != null)
				{
					return parser.Lu3D14YuDi();
				}
				return 0;
			}
			
			public override string Message
			{
				get
				{
					// Only exceptions built with a RecordSource add position details: resource
					// string 4334 is formatted with the base message, line and column, in the
					// culture taken from StateHolder101.Current.
					if (parser == null)
					{
						return base.Message;
					}
					CultureInfo culture = StateHolder101.rcjsHlZec(StateHolder101.Current);
					string format = ResourceStrings.StringTable.L3hoFlcqP6(4334);
					object[] args = new object[3];
					args[0] = base.Message;
					args[1] = ErrorLine();
					args[2] = ErrorColumn();
					return string.Format(culture, format, args);
				}
			}
			
			public ReportParseException() : base()
			{
				detail = "";
				detail = ResourceStrings.StringTable.L3hoFlcqP6(4400);
			}
			
			public ReportParseException(string message, Exception innerException) : base(message, innerException)
			{
				detail = "";
			}
			
			public ReportParseException(string message) : base(message)
			{
				detail = "";
				detail = message;
			}
			
			/// <summary>
			/// Chains to the message constructor and then attaches the parser, so Message and
			/// GetObjectData can read its line and column.
			/// </summary>
			internal ReportParseException(LicenseStore.RecordSource source, string message) : this(message)
			{
				parser = source;
				detail = message;
			}
			
			protected ReportParseException(SerializationInfo info, StreamingContext context) : base(info, context)
			{
				detail = "";
			}
			
			public override void GetObjectData(SerializationInfo info, StreamingContext context)
			{
				base.GetObjectData(info, context);
				// Line and column are serialized only when a parser is attached, under key names
				// read from the resource table.
				if (parser == null)
				{
					return;
				}
				info.AddValue((string)GetMessageText(4446), GetLineOf(parser));
				info.AddValue((string)GetMessageText(4470), GetColumnOf(parser));
			}
			
			internal static int GetColumnOf(object source) => ((RecordSource)source).xZDDVG24TE();
			
			internal static object GetMessageText(int id)
			{
				return ResourceStrings.StringTable.L3hoFlcqP6(id);
			}
			
			internal static int GetLineOf(object source) => ((RecordSource)source).Lu3D14YuDi();
		}
		
		#pragma warning restore 1591
		
		/// <summary>
		/// Stores nothing: the ulong passed to the constructor is not kept.
		/// </summary>
		internal class ReportVersionAttribute 
		:Attribute
		{
			public ReportVersionAttribute(ulong value)
			{
			}
		}
	}
}
