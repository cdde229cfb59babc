using System;
using System.IO;
using System.Text;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// The kind of a line of the settings text. A key line is written as an entry, and a blank or
        /// comment-only line is kept as a comment item.
        /// </summary>
        internal enum EntryKind
        {
            Section,
            Key,
            Empty,
            Entry = Key,
            Comment = Empty
        }

        /// <summary>How LicenseSource reads a text: keys with '=' (None, ReadSections), with ':' (ReadFields), or also keys without a value (ReadAll).</summary>
        internal enum ReadState
        {
            None,
            ReadSections,
            ReadFields,
            ReadAll
        }

        /// <summary>Where IConfigWriter stands: before anything, before the first section, in a section, closed.</summary>
        internal enum ParseState
        {
            Start,
            BeforeFirstSection,
            Section,
            Closed
        }

        /// <summary>Where a ConfigTokenReader stands in its text.</summary>
        internal enum ConfigSource
        {
            Initial,
            Interactive,
            EndOfFile,
            Closed
        }

        /// <summary>
        /// The line reader of the settings text: "[name] ; comment" opens a section, "key = value ; comment"
        /// is a key, and a blank line or "; comment" is an empty entry. The comment characters are ';'
        /// and '#'; a line that is none of these throws ConfigParseException.
        /// </summary>
        internal partial class ConfigTokenReader
        {
            private static object cachedReader;

            public ConfigTokenReader(TextReader reader)
            {
                pendingText = reader;
                lineCount = 1;
                columnIndex = 1;
                entryKind = EntryKind.Empty;
                source = ConfigSource.Initial;
                readerName = new StringBuilder();
                sectionName = new StringBuilder();
                lineText = new StringBuilder();
                isFinished = true;
                buffer = new char[] { ';', '#' };
                delimiters = new char[] { '=' };
            }

            /// <summary>Reads the next line; false at the end of the text.</summary>
            public bool caBVwMt2Do()
            {
                if (source == ConfigSource.Closed || source == ConfigSource.EndOfFile || PeekChar() == -1)
                {
                    if (source != ConfigSource.Closed)
                    {
                        source = ConfigSource.EndOfFile;
                    }
                    return false;
                }
                source = ConfigSource.Interactive;
                ((StringBuilder)readerName).Length = 0;
                ((StringBuilder)sectionName).Length = 0;
                ((StringBuilder)lineText).Length = 0;
                hasLine = false;
                entryKind = EntryKind.Empty;
                SkipWhitespace();
                int ch = PeekChar();
                if (ch == '[')
                {
                    ReadChar();
                    entryKind = EntryKind.Section;
                    while ((ch = ReadChar()) != ']')
                    {
                        if (IsLineTerminator(ch))
                        {
                            throw new ConfigParseException(this, "The section name has no closing ']'.");
                        }
                        ((StringBuilder)readerName).Append((char)ch);
                    }
                    Trim((StringBuilder)readerName);
                    ReadEntries();
                }
                else if (MatchesNewline(ch))
                {
                    ReadEntries();
                }
                else if (!IsLineTerminator(ch))
                {
                    ReadKey();
                }
                else
                {
                    ReadChar();
                }
                return true;
            }

            private void ReadKey()
            {
                entryKind = EntryKind.Key;
                int ch = PeekChar();
                while (!MatchesDelimiter(ch))
                {
                    if (IsLineTerminator(ch) || (isFinished && MatchesNewline(ch)))
                    {
                        if (!leaveOpen)
                        {
                            throw new ConfigParseException(this, "The key has no assignment.");
                        }
                        Trim((StringBuilder)readerName);
                        ReadEntries();
                        return;
                    }
                    ((StringBuilder)readerName).Append((char)ReadChar());
                    ch = PeekChar();
                }
                ReadChar();
                Trim((StringBuilder)readerName);
                while (!IsLineTerminator(ch = PeekChar()) && !(isFinished && MatchesNewline(ch)))
                {
                    ((StringBuilder)sectionName).Append((char)ReadChar());
                }
                Trim((StringBuilder)sectionName);
                ReadEntries();
            }

            /// <summary>The rest of the line, after its comment character, as the comment.</summary>
            private void ReadEntry()
            {
                hasLine = true;
                int ch;
                while (!IsLineTerminator(ch = ReadChar()))
                {
                    ((StringBuilder)lineText).Append((char)ch);
                }
                Trim((StringBuilder)lineText);
            }

            private static void Trim(StringBuilder text)
            {
                string trimmed = text.ToString().Trim();
                text.Length = 0;
                text.Append(trimmed);
            }

            /// <summary>Sets the characters that part a key from its value.</summary>
            public void y6cVqktaW9(char[] value)
            {
                delimiters = value;
            }

            /// <summary>Closes the reader and its text.</summary>
            public void RGfVfWND3l()
            {
                source = ConfigSource.Closed;
                ((TextReader)pendingText).Close();
            }

            public void Dispose()
            {
                DisposeInstance(this, true);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (isClosed)
                {
                    return;
                }
                RGfVfWND3l();
                isClosed = true;
                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }
            }
        }

        internal sealed partial class LicenseSource
        {
            public LicenseSource(Stream stream) : this(new StreamReader(stream))
            {
            }

            /// <summary>The text that WriteTo writes, as UTF-8.</summary>
            public byte[] ToBytes()
            {
                StringWriter writer = new StringWriter();
                WriteTo(writer);
                return Encoding.UTF8.GetBytes(writer.ToString());
            }

            internal static void InitializeLoader()
            {
                Localization.StringTable.Initialize();
            }

            internal static void PrepareBootstrap()
            {
                Bootstrapper.Initializer.k998bJqzh5uKx();
            }
        }
    }
}
