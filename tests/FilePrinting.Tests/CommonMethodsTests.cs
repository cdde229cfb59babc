using System.IO;
using System.Xml.Serialization;
using Common;
using Xunit;

namespace FilePrinting.Tests
{
    public class CommonMethodsTests
    {
        public class Sample
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void SerializeWritesXmlThatXmlSerializerReadsBack()
        {
            string xml = CommonMethods.Serialize(new Sample { Name = "a", Count = 3 });

            var back = (Sample)new XmlSerializer(typeof(Sample)).Deserialize(new StringReader(xml));

            Assert.Equal("a", back.Name);
            Assert.Equal(3, back.Count);
        }

        [Theory]
        [InlineData("1-3,5", 5, true)]
        [InlineData("1-6", 5, false)]
        [InlineData("3-1", 5, false)]
        [InlineData("a", 5, false)]
        [InlineData("", 5, false)]
        public void IsValidRangeAcceptsOnlyPagesOfTheFile(string range, int pages, bool valid)
        {
            Assert.Equal(valid, CommonMethods.IsValidRange(range, pages));
        }

        [Fact]
        public void GetNewFilePathCountsUpWhileTheNameIsTaken()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string first = CommonMethods.GetNewFilePath(@"report.docx", ".pdf", folder);
                File.WriteAllText(first, "");
                string second = CommonMethods.GetNewFilePath(@"report.docx", ".pdf", folder);

                Assert.Equal(Path.Combine(folder, "report.pdf"), first);
                Assert.Equal(Path.Combine(folder, "report(1).pdf"), second);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void NaturalFilesComparerOrdersNumbersByValue()
        {
            var names = new System.Collections.Generic.List<string> { "page10.pdf", "Page2.pdf", "page1.pdf" };

            names.Sort(new NaturalFilesComparer());

            Assert.Equal(new[] { "page1.pdf", "Page2.pdf", "page10.pdf" }, names);
        }
    }
}
