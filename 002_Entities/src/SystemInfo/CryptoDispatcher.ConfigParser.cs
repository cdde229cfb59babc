/*
 * Turns settings text into a collection of named records holding fields and comments, and reports
 * parse errors with the reader's line and column. OpenTokenReader wraps a TextReader in a
 * ConfigTokenReader and sets its flags according to a ReadState. ParseEntry walks that reader
 * entry by entry and branches on the entry kind: section headers start a new LicenseRecord in
 * sections, keys are set on the current record, and other lines become comments. The static
 * helpers take object arguments and cast them to the concrete types, so passing anything else
 * throws InvalidCastException. ConfigParseException keeps a reference to the reader so its
 * position can be reported.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// Reads sections, keys and comments into the collection.
        /// </summary>
        internal sealed partial class LicenseSource
        {
            /// <summary>
            /// Reads every entry from the given reader.
            /// </summary>
            /// <param name="reader">The token reader.</param>
            private void ParseEntry(ConfigTokenReader reader)
            {
                // Clears the reader flag stored in its atEnd field (exposed as SkipBlankLines)
                // before any line is read.
                SetSkipBlankLines(reader, false);
                // sectionFound decides where Empty entries go, and section is the record that
                // later keys and comments attach to; both change only when a section header is
                // met.
                bool        sectionFound = false;
                LicenseRecord  section      = null;

                // The loop continues while HasMoreLines returns true; entry kinds other than the
                // three cases below are passed over without any effect.
                while (HasMoreLines(reader))
                {
                    switch (reader.GetEntryKind())
                    {
                        case EntryKind.Section:
                            sectionFound = true;
                            // ContainsKey returns the list's lookup result, not a bool, so any
                            // non-null result counts as a match, and RemoveNode is then called
                            // with that name before the new record is added.
                            if (ContainsKey(sections, GetReaderName(reader)) != null)
                            {
                                ((LicenseRecordList)sections).RemoveNode((string)GetReaderName(reader));
                            }
                            // The record takes the header name together with the current line
                            // text; ReadLine gives null when the reader holds no line.
                            section = new LicenseRecord((string)GetReaderName(reader), (string)ReadCurrentLine(reader));
                            AddItem(sections, section);
                            break;

                        case EntryKind.Key:
                            // Keys are stored on the most recent section record, so a key entry
                            // depends on a section header having been read before it, since
                            // section starts out null.
                            section.SetChild((string)GetReaderName(reader), (string)GetReaderSection(reader), reader.ReadLine());
                            break;

                        case EntryKind.Empty:
                            // Before the first header, the line text goes into the top-level
                            // comments collection. After that it is attached to the current record
                            // through AddUniqueChild, so a comment stays with the section above
                            // it.
                            if (!sectionFound)
                            {
                                ArrayOps.ryXGpoxEI(comments, ReadCurrentLine(reader), ArrayOps.SwVxbDe4fX);
                            }
                            else
                            {
                                AddPairValue(section, ReadCurrentLine(reader));
                            }
                            break;
                    }
                }

                reader.RGfVfWND3l();
            }

            /// <summary>
            /// Creates a token reader for the given text.
            /// </summary>
            /// <param name="textReader">The text to read.</param>
            /// <param name="state">How the text is to be read.</param>
            /// <returns>The token reader.</returns>
            private ConfigTokenReader OpenTokenReader(TextReader textReader, ReadState state)
            {
                // The new reader keeps its default flags unless the state case below changes them.
                ConfigTokenReader reader = new ConfigTokenReader(textReader);

                switch (state)
                {
                    case ReadState.ReadSections:
                        break;

                    case ReadState.ReadFields:
                        // ReadFields clears the finished flag and gives the reader a one-character
                        // delimiter array holding ':'.
                        SetFinished(reader, false);
                        SplitByDelimiters(reader, new char[] { ':' });
                        break;

                    case ReadState.ReadAll:
                        // ReadAll clears the finished flag in the same way as ReadFields but adds
                        // no delimiters, and it sets leaveOpen to true; any state without a case
                        // returns the reader with its defaults.
                        reader.SetFinished(false);
                        SetLeaveOpen(reader, true);
                        break;
                }

                return reader;
            }

            /// <summary>
            /// Returns the node at the given position in the record list cast from items.
            /// </summary>
            internal static object GetItemAt(object items, int index)
            {
                return ((LicenseRecordList)items).GetNodeAt(index);
            }

            internal static object GetPairName(object node)
            {
                return ((LicenseRecord)node).Name;
            }

            internal static object GetPairValue(object node)
            {
                // A record's value comes from its GetValue call, while its name comes from the
                // Name property in GetPairName.
                return ((LicenseRecord)node).GetValue();
            }

            /// <summary>
            /// Writes one key and value through the IConfigWriter; both arguments are cast to
            /// string, so null passes through as a null string.
            /// </summary>
            internal static void WriteSetting(object writer, object key, object value)
            {
                ((IConfigWriter)writer).WriteKeyValue((string)key, (string)value);
            }

            internal static object GetPairAt(object node, int index)
            {
                // Returns the entry at the given position inside a single record.
                return ((LicenseRecord)node).GetEntry(index);
            }

            internal static object GetItemName(object item)
            {
                return ((LicenseField)item).Name;
            }

            internal static object GetItemValue(object item)
            {
                return ((LicenseField)item).GetValue();
            }

            /// <summary>
            /// Writes key, value and comment together in one call, unlike WriteSetting, which takes
            /// no comment.
            /// </summary>
            internal static void WriteEntry(object writer, object key, object value, object comment)
            {
                ((IConfigWriter)writer).WriteEntry((string)key, (string)value, (string)comment);
            }

            internal static object GetItemComment(object item)
            {
                return ((LicenseField)item).GetComment();
            }

            /// <summary>
            /// The comment text is handed to the writer's WriteSeparator, not to a separate comment
            /// method.
            /// </summary>
            internal static void WriteComment(object writer, object text)
            {
                ((IConfigWriter)writer).WriteSeparator((string)text);
            }

            internal static int GetCollectionCount(object items)
            {
                return ((LicenseRecordList)items).Count;
            }

            internal static void FlushWriter(object writer)
            {
                ((IConfigWriter)writer).Flush();
            }

            /// <summary>
            /// Sets the reader field that GetSkipBlankLines returns; ParseEntry calls this with
            /// false.
            /// </summary>
            internal static void SetSkipBlankLines(object reader, bool value)
            {
                ((ConfigTokenReader)reader).SetSkipBlankLines(value);
            }

            internal static object ReadCurrentLine(object reader)
            {
                return ((ConfigTokenReader)reader).ReadLine();
            }

            internal static void AddPairValue(object node, object value)
            {
                ((LicenseRecord)node).AddUniqueChild((string)value);
            }

            internal static object GetReaderName(object reader)
            {
                return ((ConfigTokenReader)reader).Name;
            }

            /// <summary>
            /// Passes the key as a string to the list's lookup and returns whatever that lookup
            /// yields; ParseEntry compares the result with null.
            /// </summary>
            internal static object ContainsKey(object items, object key)
            {
                return ((LicenseRecordList)items).gY5hdOvaog((string)key);
            }

            internal static void AddItem(object items, object node)
            {
                ((LicenseRecordList)items).AddNode((LicenseRecord)node);
            }

            internal static object GetReaderSection(object reader)
            {
                return ((ConfigTokenReader)reader).GetSectionName();
            }

            internal static bool HasMoreLines(object reader)
            {
                // Returns the reader's own answer to whether it can go on; ParseEntry's loop
                // relies on this to end.
                return ((ConfigTokenReader)reader).caBVwMt2Do();
            }

            internal static void SetFinished(object reader, bool value)
            {
                ((ConfigTokenReader)reader).SetFinished(value);
            }

            /// <summary>
            /// The delimiters argument has to be a char array, because it is cast to char[] before
            /// it reaches the reader.
            /// </summary>
            internal static void SplitByDelimiters(object reader, object delimiters)
            {
                ((ConfigTokenReader)reader).y6cVqktaW9((char[])delimiters);
            }

            internal static void SetLeaveOpen(object reader, bool value)
            {
                ((ConfigTokenReader)reader).SetLeaveOpen(value);
            }
        }

        /// <summary>
        /// To deal with errors in the settings text.
        /// </summary>
        [Serializable]
        internal sealed partial class ConfigParseException : System.SystemException
        {
            /// <summary>
            /// reader is set only by the internal constructor that takes a ConfigTokenReader; every
            /// other constructor leaves it null, and that switches the position methods and Message
            /// to their fallback paths.
            /// </summary>
            private ConfigTokenReader reader;
            private string            detail = "";

            /// <summary>
            /// Gets the column in the offending line.
            /// </summary>
            public int GetColumnNumber()
            {
                // Without a reader there is no position, so 0 stands for an unknown column.
                if (reader == null)
                {
                    return 0;
                }

                // The value is read from the reader when this method is called, not stored when
                // the exception is built, so it follows any later moves of the reader.
                return GetReaderColumn(reader);
            }

            /// <summary>
            /// Gets the offending line number.
            /// </summary>
            public int GetLineNumber()
            {
                // As with the column, 0 means no reader is attached.
                if (reader == null)
                {
                    return 0;
                }

                return GetReaderLine(reader);
            }

            /// <summary>
            /// Gets the message of this exception.
            /// </summary>
            public override string Message
            {
                get
                {
                    // Without a reader, the text is exactly the base message with no position
                    // added.
                    if (reader == null)
                    {
                        return base.Message;
                    }

                    CultureInfo ci     = XenonHolder.ryXGpoxEI(XenonHolder.Secondary);
                    object      format = GetResourceString(27550);
                    object[]    args   = new object[3];
                    args[0] = base.Message;
                    args[1] = GetLineNumber();
                    args[2] = GetColumnNumber();
                    return TeaHolder.ryXGpoxEI(ci, (string)format, args, TeaHolder.Instance);
                }
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            public ConfigParseException() : base()
            {
                // Only this parameterless constructor fills detail from the string table; the
                // message-only constructors keep the empty-string default.
                detail = (string)GetResourceString(27616);
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="message"></param>
            /// <param name="innerException"></param>
            public ConfigParseException(string message) : base(message)
            {
            }

            public ConfigParseException(string message, Exception innerException) : base(message, innerException)
            {
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            internal ConfigParseException(ConfigTokenReader p, string message) : this(message)
            {
                // Links the exception to the reader it came from, so GetLineNumber,
                // GetColumnNumber and Message can report its position.
                reader = p;
                detail = message;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="info"></param>
            /// <param name="context"></param>
            protected ConfigParseException(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Gets the object data.
            /// </summary>
            /// <param name="info"></param>
            /// <param name="context"></param>
            public override void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // The base data is written first; line and column are added only when a reader is
                // attached, each under a key name taken from the string table.
                base.GetObjectData(info, context);
                if (reader != null)
                {
                    RosemaryHolder.ryXGpoxEI(info, (string)GetResourceString(27662), GetReaderLine(reader), RosemaryHolder.Instance);
                    RosemaryHolder.ryXGpoxEI(info, (string)GetResourceString(27686), GetReaderColumn(reader), RosemaryHolder.Instance);
                }
            }

            internal static int GetReaderColumn(object reader)
            {
                return ((ConfigTokenReader)reader).GetColumnNumber();
            }

            internal static int GetReaderLine(object reader)
            {
                return ((ConfigTokenReader)reader).GetLineNumber();
            }

            internal static object GetResourceString(int id)
            {
                // Looks up the string for the given numeric id in the localization table; the ids
                // used in this class are passed as they are.
                return Localization.StringTable.hlkq7NtrdK(id);
            }
        }

        /// <summary>
        /// The constructor accepts a ulong argument but stores nothing, so the attribute has no
        /// readable value once it is applied.
        /// </summary>
        internal class FormatVersionAttribute : Attribute
        {
            public FormatVersionAttribute(ulong version)
            {
            }
        }

        /// <summary>
        /// A single named entry with its value and comment.
        /// </summary>
        [FormatVersion(9223372036854775908UL)]
        internal class LicenseField
        {
            /// <summary>
            /// These defaults are replaced in the only constructor, which sets all four fields, so
            /// a field's comment is whatever was passed in, null included.
            /// </summary>
            private EntryKind kind      = EntryKind.Empty;
            private string    itemName  = "";
            private string    itemValue = "";
            private string    itemComment;

            public EntryKind GetKind()
            {
                return kind;
            }

            public void SetKind(EntryKind value)
            {
                kind = value;
            }

            public string GetValue()
            {
                return itemValue;
            }

            /// <summary>
            /// Another name for GetValue that returns the same string.
            /// </summary>
            public string GetText() => GetValue();

            public void SetValue(string value)
            {
                itemValue = value;
            }

            /// <summary>
            /// Gets the name of this entry.
            /// </summary>
            public string Name
            {
                // Read-only, so a field's name is fixed once the constructor has run.
                get { return itemName; }
            }

            public string GetComment()
            {
                return itemComment;
            }

            public void SetComment(string value)
            {
                itemComment = value;
            }

            /// <summary>
            /// Nothing is checked here, so a null name or value is stored as given.
            /// </summary>
            protected internal LicenseField(string name, string value, EntryKind entryKind, string comment)
            {
                itemName    = name;
                itemValue   = value;
                kind        = entryKind;
                itemComment = comment;
            }
        }

        /// <summary>
        /// Reads the settings text entry by entry.
        /// </summary>
        internal partial class ConfigTokenReader : IDisposable
        {
            /// <summary>
            /// lineCount and columnIndex hold the position that ConfigParseException reports, while
            /// readerName, sectionName and lineText back the Name, GetSectionName and ReadLine
            /// results.
            /// </summary>
            private int        lineCount;
            private int        columnIndex;
            private EntryKind  entryKind;
            private object     pendingText;
            private bool       atEnd;
            private object     readerName;
            private object     sectionName;
            private object     lineText;
            private ConfigSource source;
            private bool       hasLine;
            private bool       isClosed;
            private bool       leaveOpen;
            private bool       isFinished;
            private object     buffer;
            private object     delimiters;

            /// <summary>
            /// Gets the name of the current entry.
            /// </summary>
            public string Name
            {
                // The stored name object is passed through StringConcat together with its second
                // argument before it is returned as a string.
                get { return StringConcat.ryXGpoxEI(readerName, StringConcat.U6Pfysrbj); }
            }

            public string GetSectionName()
            {
                return StringConcat.ryXGpoxEI(sectionName, StringConcat.U6Pfysrbj);
            }

            public EntryKind GetEntryKind()
            {
                return entryKind;
            }

            public string ReadLine()
            {
                // hasLine is what lets ReadLine return null rather than convert a line that is not
                // there; callers in ParseEntry cast this result without checking it.
                if (!hasLine)
                {
                    return null;
                }

                return StringConcat.ryXGpoxEI(lineText, StringConcat.U6Pfysrbj);
            }

            public int GetLineNumber()
            {
                return lineCount;
            }

            public int GetColumnNumber()
            {
                return columnIndex;
            }

            public bool GetSkipBlankLines()
            {
                // The SkipBlankLines pair reads and writes the field named atEnd.
                return atEnd;
            }

            public void SetSkipBlankLines(bool value)
            {
                atEnd = value;
            }

            public ConfigSource GetSource()
            {
                return source;
            }

            public bool GetLeaveOpen()
            {
                return leaveOpen;
            }

            public void SetLeaveOpen(bool value)
            {
                // Only stores the flag; OpenTokenReader sets it to true for ReadAll.
                leaveOpen = value;
            }

            public bool IsFinished()
            {
                return isFinished;
            }

            public void SetFinished(bool value)
            {
                // Only stores the flag; both ReadFields and ReadAll clear it when the reader is
                // opened.
                isFinished = value;
            }
        }
    }
}
