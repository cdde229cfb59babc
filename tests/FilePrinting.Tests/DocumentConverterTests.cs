using System.Drawing;
using System.IO;
using System.Text;
using DocumentConversion;
using Entities;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace FilePrinting.Tests
{
    public class DocumentConverterTests
    {
        private static string Temp(string extension) => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);

        [Fact]
        public void TextAndImageBecomePdfPages()
        {
            string text = Temp(".txt"), textPdf = Temp(".pdf");
            File.WriteAllLines(text, new string[150]);
            DocumentConverter.TextFileToPdf(text, textPdf);
            Assert.True(new FileEn(textPdf, textPdf).TotalPages >= 2);

            string image = Temp(".png"), imagePdf = Temp(".pdf");
            using (var bitmap = new Bitmap(400, 200))
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            DocumentConverter.ImageToPdf(image, imagePdf, true);
            var file = new FileEn(imagePdf, imagePdf);
            Assert.Equal(1, file.TotalPages);
            Assert.False(file.IsPortrait);
        }

        [Fact]
        public void ProtectedPdfIsFoundAndUnlockedWithItsPassword()
        {
            string plain = FileEnTests.MakePdf(PageSize.A4, PageSize.A4), locked = Temp(".pdf"), unlocked = Temp(".pdf");
            using (var output = new FileStream(locked, FileMode.Create))
                PdfEncryptor.Encrypt(new PdfReader(plain), output, Encoding.ASCII.GetBytes("user"), Encoding.ASCII.GetBytes("owner"), 0, true);

            Assert.False(DocumentConverter.IsPDFPasswordProtected(plain));
            Assert.True(DocumentConverter.IsPDFPasswordProtected(locked));

            DocumentConverter.UnlockPDF(locked, unlocked, false, Encoding.ASCII.GetBytes("owner"));
            Assert.False(DocumentConverter.IsPDFPasswordProtected(unlocked));
            Assert.Equal(2, new FileEn(unlocked, unlocked).TotalPages);
        }

        [Fact]
        public void ReadsASavedJob()
        {
            string path = Temp(".xml");
            File.WriteAllText(path, Common.CommonMethods.Serialize(new JobEn { Copies = 3, Files = new System.Collections.Generic.List<FileEn>() }));

            var job = (JobEn)DocumentConverter.ReadJob(path);

            Assert.Equal(3, job.Copies);
            Assert.Equal(path, job.XmlFile);
        }
    }
}
