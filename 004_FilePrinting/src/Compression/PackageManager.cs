using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace Compression
{
    /// <summary>
    /// Archives whose files the program takes in (zip), and the names of link files that are opened rather than printed.
    /// </summary>
    internal static class PackageManager
    {
        internal static readonly List<string> SupportedExtensions = new List<string> { ".zip" };

        internal static readonly List<Regex> LinkRegexs = new List<Regex>
        {
            new Regex(@"\.url$", RegexOptions.IgnoreCase),
            new Regex(@"\.lnk$", RegexOptions.IgnoreCase),
        };

        /// <summary>The names of the files in the archive (folders left out).</summary>
        internal static List<string> GetListOfFiles(string package)
        {
            using (ZipArchive archive = ZipFile.OpenRead(package))
            {
                return archive.Entries.Where(e => e.Name.Length > 0).Select(e => e.FullName).ToList();
            }
        }

        /// <summary>Extracts the archive's files into the folder, keeping their sub-folders, and returns their paths.</summary>
        internal static List<string> Extract(string package, string folder)
        {
            var files = new List<string>();
            using (ZipArchive archive = ZipFile.OpenRead(package))
            {
                foreach (ZipArchiveEntry entry in archive.Entries.Where(e => e.Name.Length > 0))
                {
                    string path = Path.GetFullPath(Path.Combine(folder, entry.FullName));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                    files.Add(path);
                }
            }
            return files;
        }
    }
}
