using System.IO;
using System.IO.Compression;
using Compression;
using Xunit;

namespace FilePrinting.Tests
{
    public class PackageManagerTests
    {
        [Fact]
        public void ListsAndExtractsTheFilesOfAZip()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string zip = Path.Combine(folder, "job.zip");
                using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
                {
                    archive.CreateEntry("docs/");
                    using (var writer = new StreamWriter(archive.CreateEntry("docs/a.txt").Open())) writer.Write("a");
                    using (var writer = new StreamWriter(archive.CreateEntry("b.pdf").Open())) writer.Write("b");
                }

                Assert.Equal(new[] { "docs/a.txt", "b.pdf" }, PackageManager.GetListOfFiles(zip));

                var extracted = PackageManager.Extract(zip, Path.Combine(folder, "out"));

                Assert.Equal(2, extracted.Count);
                Assert.Equal("a", File.ReadAllText(Path.Combine(folder, "out", "docs", "a.txt")));
                Assert.Contains(Path.Combine(folder, "out", "b.pdf"), extracted);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
