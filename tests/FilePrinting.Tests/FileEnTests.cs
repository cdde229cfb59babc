using System.Collections.Generic;
using System.IO;
using Entities;
using Entities.Configuration;
using Entities.Enums;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace FilePrinting.Tests
{
    public class FileEnTests
    {
        internal static string MakePdf(params Rectangle[] pages)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            using (var stream = new FileStream(path, FileMode.Create))
            {
                var document = new Document(pages[0]);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                foreach (Rectangle page in pages)
                {
                    document.SetPageSize(page);
                    document.NewPage();
                    document.Add(new Paragraph("page"));
                }
                document.Close();
            }
            return path;
        }

        [Fact]
        public void CountsPagesAndSheetsOfAPdfByRange()
        {
            string pdf = MakePdf(PageSize.A4, PageSize.A4, PageSize.A4.Rotate());
            var file = new FileEn(pdf, pdf);

            Assert.Equal(3, file.TotalPages);
            Assert.Equal("1-3", file.Range);
            Assert.True(file.IsPortrait);
            Assert.True(file.HasDifferentPageSizes);

            file.Range = "1, 3";
            file.Copies = 3;
            Assert.Equal(2, file.Pages);
            Assert.Equal(3, file.Sheets);
            file.Duplex = false;
            Assert.Equal(6, file.Sheets);
        }

        [Fact]
        public void MissingFileIsRefused()
        {
            Assert.ThrowsAny<System.Exception>(() => new FileEn("a.pdf", Path.Combine(Path.GetTempPath(), "missing.pdf")));
        }

        [Fact]
        public void PriceRangesGroupByPrinterTypeAndBack()
        {
            var plain = new List<PlainPricesConfig>
            {
                new PlainPricesConfig { PrinterType = PrinterTypeEnum.Color, From = 1, To = 10, PriceOneFace = 0.5, PriceTwoFaces = 0.8 },
                new PlainPricesConfig { PrinterType = PrinterTypeEnum.BN, From = 1, To = 10, PriceOneFace = 0.1, PriceTwoFaces = 0.15 },
                new PlainPricesConfig { PrinterType = PrinterTypeEnum.Color, From = 11, To = 100, PriceOneFace = 0.4, PriceTwoFaces = 0.7 },
            };

            Precios prices = Helper.PlainPricesToPricesConfig(plain);

            Assert.Equal(2, prices.TipoImpresora.Count);
            Assert.Equal(2, prices.TipoImpresora[0].PrintingPricesRange.Count);
            var back = Helper.PricesConfigToPlainPrices(prices);
            Assert.Equal(new[] { 10, 100, 10 }, back.ConvertAll(p => p.To));
            Assert.Equal(PrinterTypeEnum.BN, back[2].PrinterType);
        }
    }
}
