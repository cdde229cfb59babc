using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// A licence document or a computer's inventory: named records, each a list of named
        /// fields, read from XML (&lt;Source&gt;&lt;Record Name=".."&gt;&lt;Field Name=".."&gt;text&lt;/Field&gt;…).
        /// </summary>
        internal sealed class LicenseSource
        {
            private readonly LicenseRecordList records;
            private readonly XDocument document;

            public LicenseSource(Stream stream)
            {
                document = XDocument.Load(stream);
                records = new LicenseRecordList(document.Root.Elements("Record").Select(r => new LicenseRecord(
                    (string)r.Attribute("Name") ?? "",
                    r.Elements("Field").Select(f => new LicenseField((string)f.Attribute("Name") ?? "", f.IsEmpty ? null : f.Value)))));
            }

            public LicenseRecordList GetTextSource() => records;

            public LicenseRecordList GetRecords() => records;

            /// <summary>The document as UTF-8 XML.</summary>
            public byte[] ToBytes() => System.Text.Encoding.UTF8.GetBytes(document.ToString());
        }

        internal sealed class LicenseRecordList
        {
            private readonly List<LicenseRecord> records;

            public LicenseRecordList(IEnumerable<LicenseRecord> records)
            {
                this.records = records.ToList();
            }

            public int Count => records.Count;

            public LicenseRecord GetAt(int index) => records[index];

            public LicenseRecord GetItem(int index) => records[index];

            /// <summary>The first record of that name, or null.</summary>
            public LicenseRecord GetRecord(string name) => records.FirstOrDefault(r => r.Name == name);
        }

        internal sealed class LicenseRecord
        {
            private readonly List<LicenseField> fields;

            public LicenseRecord(string name, IEnumerable<LicenseField> fields)
            {
                Name = name;
                this.fields = fields.ToList();
            }

            public string Name { get; }

            public int GetValueCount() => fields.Count;

            public int GetFieldCount() => fields.Count;

            public LicenseField GetValue(int index) => fields[index];

            public LicenseField GetField(int index) => fields[index];

            /// <summary>The text of the first field of that name, or null.</summary>
            public string GetValue(string name) => fields.FirstOrDefault(f => f.Name == name)?.GetText();

            public string zFvDHt5PjE(string name) => GetValue(name);
        }

        internal sealed class LicenseField
        {
            private readonly string text;

            public LicenseField(string name, string text)
            {
                Name = name;
                this.text = text;
            }

            public string Name { get; }

            public string GetText() => text;

            public string GetValue() => text;
        }
    }
}
