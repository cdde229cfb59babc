using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Common
{
    public static class CommonMethods
    {
        /// <summary>
        /// XML text of the object, declared UTF-8 as File.WriteAllText writes it, so that
        /// Entities.Configuration.Helper reads the file back with XmlSerializer.
        /// </summary>
        public static string Serialize(object value)
        {
            using (var writer = new Utf8StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        private sealed class Utf8StringWriter : StringWriter
        {
            public override System.Text.Encoding Encoding => System.Text.Encoding.UTF8;
        }

        public static string Serialize<T>(T value)
        {
            return Serialize((object)value);
        }

        public static object DeepClone(object source)
        {
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// The [Description] text of an enum value, or its name where it has none.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            var member = value.GetType().GetField(value.ToString());
            var attribute = member == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(member, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }

        /// <summary>
        /// The enum value whose description (or name) is the text.
        /// </summary>
        public static T ToEnumValue<T>(string text) where T : struct
        {
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                if (GetDescription((Enum)(object)value) == text)
                {
                    return value;
                }
            }
            return (T)Enum.Parse(typeof(T), text);
        }

        public static string GetNewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        public static string GetNewShortGuid()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// A path in the folder for the file's name with the extension that no file takes yet: "name.ext", else "name(1).ext", "name(2).ext" …
        /// </summary>
        public static string GetNewFilePath(string file, string extension, string folder)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            string path = Path.Combine(folder, name + extension);
            for (int counter = 1; File.Exists(path); counter++)
            {
                path = Path.Combine(folder, name + "(" + counter + ")" + extension);
            }
            return path;
        }

        /// <summary>
        /// Gives the target the creation, write and access dates of the source, also where the target is read-only.
        /// </summary>
        public static void ChangeFileDates(string source, string target)
        {
            var from = new FileInfo(source);
            var to = new FileInfo(target);
            bool readOnly = to.IsReadOnly;
            to.IsReadOnly = false;
            to.CreationTime = from.CreationTime;
            to.LastWriteTime = from.LastWriteTime;
            to.LastAccessTime = from.LastAccessTime;
            to.IsReadOnly = readOnly;
        }

        public static void CopyFileExactly(string source, string target)
        {
            File.Copy(source, target, true);
            ChangeFileDates(source, target);
        }

        /// <summary>
        /// A range such as "1-3,5": each part a page or "from-to" with 1 &lt;= from &lt;= to &lt;= pages.
        /// </summary>
        public static bool IsValidRange(string range, int pages)
        {
            if (string.IsNullOrWhiteSpace(range))
            {
                return false;
            }
            foreach (string part in range.Split(','))
            {
                string[] bounds = part.Split('-');
                if (bounds.Length > 2 || !bounds.All(b => int.TryParse(b.Trim(), out _)))
                {
                    return false;
                }
                int from = int.Parse(bounds[0].Trim());
                int to = int.Parse(bounds[bounds.Length - 1].Trim());
                if (from < 1 || from > to || to > pages)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsPrinterConnected(string printerName)
        {
            return new PrinterSettings { PrinterName = printerName }.IsValid;
        }

        public static bool CanDuplex(string printerName)
        {
            return new PrinterSettings { PrinterName = printerName }.CanDuplex;
        }
    }
}
