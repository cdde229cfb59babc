/*
 * Turns line-oriented configuration text into named sections, keys and comments, and carries parse
 * errors that can report where they happened. ScanLine builds a LineScanner set up for one of
 * three scan modes, and ReadRecord pulls lines from it one at a time, placing each line in the
 * document's entry list or its loose item list. Most of the static helpers take object arguments,
 * cast them to the real type and forward one call, so a wrong argument type throws
 * InvalidCastException. ParseException keeps a reference to the scanner so its message and
 * serialized data can include the line and column. NamedValue and LineScanner hold parse state
 * behind small accessor methods.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Codec
{
    internal sealed partial class AesCipher
    {
        internal sealed partial class ConfigContext
        {
            /// <summary>
            /// Reads lines until TryReadLine returns false and sorts each one by the kind the
            /// scanner reports. Keys and comments attach to the most recently opened section. If
            /// two headers share a name, the second one replaces the first together with the keys
            /// gathered under it.
            /// </summary>
            private void ReadRecord(LineScanner scanner)
            {
                // Clears the scanner's closed flag through SetClosed before the loop, so a scanner
                // that was marked ended can be read again.
                SetEnded(scanner, false);
                // Stays false until the first section header, and decides below whether a comment
                // belongs to a section or to the document.
                bool sectionFound = false;
                ConfigSection section = null;
                while (TryReadLine(scanner))
                {
                    switch (scanner.GetKind())
                    {
                        case NodeKind.Section:
                            sectionFound = true;
                            // A header whose name is already listed removes the old entry first,
                            // so a lookup by that name can only ever match the newest section.
                            if (FindEntry(entries, GetName(scanner)) != null)
                            {
                                RemoveEntry(entries, GetName(scanner));
                            }
                            // The header's text comes from GetText, which returns null when the
                            // scanner captured no text for this line.
                            section = new ConfigSection(scanner.Name, (string)GetText(scanner));
                            AddSection(entries, section);
                            break;
                        case NodeKind.Key:
                            // Adds the key name, its value and any text on the line to the current
                            // section.
                            AddItem(section, GetName(scanner), GetValueText(scanner), GetText(scanner));
                            break;
                        case NodeKind.Comment:
                            // Comments read before any header go to the document-level items list.
                            // Comments read after a header go to that section.
                            if (sectionFound)
                            {
                                section.AddComment(scanner.GetText());
                            }
                            else
                            {
                                items.Add(GetText(scanner));
                            }
                            break;
                    }
                }
                // Once the loop ends, SkipRest is called on the scanner.
                SkipRest(scanner);
            }

            /// <summary>
            /// Wraps the reader in a fresh scanner and sets options by mode. Standard keeps the
            /// defaults. ColonAssignment turns skipping off and uses ':' as the only separator.
            /// Extended turns skipping off and turns the pending flag on.
            /// </summary>
            private LineScanner ScanLine(TextReader textReader, ScanMode mode)
            {
                LineScanner scanner = new LineScanner(textReader);
                switch (mode)
                {
                    case ScanMode.Standard:
                        break;
                    case ScanMode.ColonAssignment:
                        SetSkipping(scanner, false);
                        scanner.SetSeparators(new char[] { ':' });
                        break;
                    case ScanMode.Extended:
                        SetSkipping(scanner, false);
                        SetPending(scanner, true);
                        break;
                }
                return scanner;
            }

            /// <summary>
            /// Indexes into the visitor's entries through GetAt. The range it accepts is whatever
            /// that method allows.
            /// </summary>
            internal static object GetEntryAt(object visitor, int index)
            {
                return ((DocumentVisitor)visitor).GetAt(index);
            }

            internal static object GetSectionName(object section)
            {
                return ((ConfigSection)section).Name;
            }

            internal static object GetSectionItems(object section)
            {
                return ((ConfigSection)section).GetItems();
            }

            /// <summary>
            /// Casts the key and the value to string before writing, so any non-string argument
            /// throws.
            /// </summary>
            internal static void AddPair(object writer, object key, object value)
            {
                ((CsvWriter)writer).WriteKeyValue((string)key, (string)value);
            }

            internal static object GetSectionItemAt(object section, int index)
            {
                return ((ConfigSection)section).GetItemAt(index);
            }

            internal static NodeKind GetKind(object namedValue)
            {
                return ((NamedValue)namedValue).Kind();
            }

            internal static object GetValue(object namedValue)
            {
                return ((NamedValue)namedValue).Value2();
            }

            internal static object GetPrefix(object namedValue)
            {
                return ((NamedValue)namedValue).Prefix();
            }

            /// <summary>
            /// Passes three strings to the writer's named-attribute output in the order given.
            /// </summary>
            internal static void AddTriple(object writer, object first, object second, object third)
            {
                ((CsvWriter)writer).WriteNamedAttribute((string)first, (string)second, (string)third);
            }

            internal static void AddSingle(object writer, object entry)
            {
                ((CsvWriter)writer).WriteEntry((string)entry);
            }

            internal static int GetSectionCount(object section)
            {
                return ((ConfigSection)section).GetItemCount();
            }

            internal static int GetEntryCount(object visitor)
            {
                return ((DocumentVisitor)visitor).Count;
            }

            /// <summary>
            /// Maps the "ended" notion used by ReadRecord onto the scanner's closed flag.
            /// </summary>
            internal static void SetEnded(object scanner, bool value)
            {
                ((LineScanner)scanner).SetClosed(value);
            }

            internal static object GetText(object scanner)
            {
                return ((LineScanner)scanner).GetText();
            }

            internal static object GetName(object scanner)
            {
                return ((LineScanner)scanner).Name;
            }

            /// <summary>
            /// Looks a section up by name and returns what Find returns. ReadRecord relies on a
            /// non-null result meaning a section with that name is already present.
            /// </summary>
            internal static object FindEntry(object visitor, object name)
            {
                return ((DocumentVisitor)visitor).Find((string)name);
            }

            internal static void RemoveEntry(object visitor, object name)
            {
                ((DocumentVisitor)visitor).Remove((string)name);
            }

            internal static void AddSection(object visitor, object section)
            {
                ((DocumentVisitor)visitor).Add((ConfigSection)section);
            }

            internal static object GetValueText(object scanner)
            {
                return ((LineScanner)scanner).GetValue();
            }

            internal static void AddItem(object section, object name, object value, object comment)
            {
                ((ConfigSection)section).AddItem((string)name, (string)value, (string)comment);
            }

            internal static bool TryReadLine(object scanner)
            {
                return ((LineScanner)scanner).TryReadLine();
            }

            internal static void SkipRest(object scanner)
            {
                ((LineScanner)scanner).SkipRest();
            }

            internal static void SetSkipping(object scanner, bool value)
            {
                ((LineScanner)scanner).SetSkipping(value);
            }

            internal static void SetPending(object scanner, bool value)
            {
                ((LineScanner)scanner).SetPending(value);
            }
        }

        /// <summary>
        /// A parse error that can carry the scanner active when it was raised. Only the internal
        /// constructor that takes a scanner gives it a line and column. Every other instance
        /// reports zero for both.
        /// </summary>
        [Serializable]
        internal sealed class ParseException : SystemException
        {
            private LineScanner scanner;

            private string detail;

            /// <summary>
            /// Returns 0 when no scanner was attached, so callers get a number back rather than an
            /// exception.
            /// </summary>
            public int ColumnNumber()
            {
                if (scanner == null)
                {
                    return 0;
                }
                return GetColumnNumber(scanner);
            }

            public int LineNumber()
            {
                if (scanner == null)
                {
                    return 0;
                }
                return GetLineNumber(scanner);
            }

            /// <summary>
            /// With a scanner attached, formats the base message, the line and the column with the
            /// invariant culture, using a format string from the string table. Without one, the
            /// plain base message is returned.
            /// </summary>
            public override string Message
            {
                get
                {
                    if (scanner == null)
                    {
                        return base.Message;
                    }
                    CultureInfo culture = CultureInfo.InvariantCulture;
                    object format = GetResourceString(2790);
                    object[] args = new object[3]
                    {
                        base.Message,
                        LineNumber(),
                        ColumnNumber()
                    };
                    return string.Format(culture, (string)format, args);
                }
            }

            /// <summary>
            /// The parameterless form takes its detail text from the string table rather than
            /// leaving it empty.
            /// </summary>
            public ParseException()
            {
                detail = "";
                detail = (string)GetResourceString(2856);
            }

            public ParseException(string message, Exception innerException)
                : base(message, innerException)
            {
                detail = "";
            }

            public ParseException(string message)
                : base(message)
            {
                detail = "";
                detail = message;
            }

            /// <summary>
            /// Chains to the message constructor and then keeps the scanner, which is what lets
            /// Message, LineNumber and ColumnNumber report a position.
            /// </summary>
            internal ParseException(LineScanner scanner, string message)
                : this(message)
            {
                this.scanner = scanner;
                detail = message;
            }

            /// <summary>
            /// The scanner field is not restored here, so a deserialized instance reports line and
            /// column 0 and a Message without position.
            /// </summary>
            protected ParseException(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                detail = "";
            }

            /// <summary>
            /// Writes the line and column under key names taken from the string table, and only
            /// when a scanner is attached.
            /// </summary>
            public override void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                base.GetObjectData(info, context);
                if (scanner != null)
                {
                    info.AddValue((string)GetResourceString(2902), GetLineNumber(scanner));
                    info.AddValue((string)GetResourceString(2926), GetColumnNumber(scanner));
                }
            }

            internal static int GetColumnNumber(object scanner)
            {
                return ((LineScanner)scanner).GetColumnNumber();
            }

            internal static int GetLineNumber(object scanner)
            {
                return ((LineScanner)scanner).GetLineNumber();
            }

            /// <summary>
            /// Every string-table lookup in this exception goes through AesProvider.StringTable by
            /// numeric id.
            /// </summary>
            internal static object GetResourceString(int id)
            {
                return AesProvider.StringTable.GetString(id);
            }
        }

        /// <summary>
        /// The constructor ignores its argument, so the attribute stores nothing an instance could
        /// read back.
        /// </summary>
        internal class BuildStampAttribute : Attribute
        {
            public BuildStampAttribute(ulong stamp)
            {
            }
        }

        /// <summary>
        /// A kind, name, value and prefix for one parsed node. The name is fixed at construction,
        /// while kind, value and prefix have setters.
        /// </summary>
        [BuildStamp(9223372036854775908uL)]
        internal class NamedValue
        {
            private NodeKind kind;

            private string name;

            private string value;

            private string prefix;

            public NodeKind Kind()
            {
                return kind;
            }

            public void SetKind(NodeKind newKind)
            {
                kind = newKind;
            }

            public string Value2()
            {
                return value;
            }

            public void SetValue(string newValue)
            {
                value = newValue;
            }

            public string Name
            {
                get
                {
                    return name;
                }
            }

            public string Prefix()
            {
                return prefix;
            }

            public void SetPrefix(string newPrefix)
            {
                prefix = newPrefix;
            }

            /// <summary>
            /// The defaults set first are all overwritten by the arguments, so the final state
            /// equals what was passed in, nulls included.
            /// </summary>
            protected internal NamedValue(string name, string value, NodeKind kind, string prefix)
            {
                this.kind = NodeKind.Comment;
                this.name = "";
                this.value = "";
                this.name = name;
                this.value = value;
                this.kind = kind;
                this.prefix = prefix;
            }
        }

        internal partial class LineScanner : IDisposable
        {
            /// <summary>
            /// With columnNumber, this is read by ParseException to report where an error happened.
            /// </summary>
            private int lineNumber;

            private int columnNumber;

            private NodeKind kind;

            /// <summary>
            /// The source that lines are pulled from. It is set when the scanner is built from a
            /// TextReader.
            /// </summary>
            private TextReader reader;

            private bool isClosed;

            /// <summary>
            /// The name, value and text of the current line are kept in separate builders and
            /// turned into strings each time they are read.
            /// </summary>
            private StringBuilder nameBuilder;

            private StringBuilder valueBuilder;

            private StringBuilder textBuilder;

            private ParseOptions options;

            /// <summary>
            /// Set apart from textBuilder so GetText can tell a line with no text from one with
            /// empty text.
            /// </summary>
            private bool hasText;

            private bool hasPendingLine;

            private bool isSkipping;

            private bool isTrimmed;

            private char[] delimiters;

            /// <summary>
            /// ScanLine replaces this with a single ':' in colon mode.
            /// </summary>
            private char[] separators;

            public string Name
            {
                get
                {
                    return nameBuilder.ToString();
                }
            }

            public string GetValue()
            {
                return valueBuilder.ToString();
            }

            public NodeKind GetKind()
            {
                return kind;
            }

            /// <summary>
            /// Returns null rather than an empty string when the current line carried no text.
            /// </summary>
            public string GetText()
            {
                if (!hasText)
                {
                    return null;
                }
                return textBuilder.ToString();
            }

            public int GetLineNumber()
            {
                return lineNumber;
            }

            public int GetColumnNumber()
            {
                return columnNumber;
            }

            public bool IsClosed()
            {
                return isClosed;
            }

            /// <summary>
            /// Called through SetEnded, which ReadRecord uses to reset the flag before reading.
            /// </summary>
            public void SetClosed(bool value)
            {
                isClosed = value;
            }

            public ParseOptions GetOptions()
            {
                return options;
            }

            public bool IsSkipping()
            {
                return isSkipping;
            }
        }
    }
}
