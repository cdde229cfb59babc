using System;
using System.IO;
using System.Xml.Serialization;
using Entities.Configuration;
using Xunit;

namespace FilePrinting.Tests
{
    public class ShippedConfigurationTests
    {
        private static T Read<T>(string name)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "004_FilePrinting", "data");
            using (var stream = File.OpenRead(Path.Combine(folder, name)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        [Fact]
        public void ShippedFilesGiveThePrinterPricesAndLayoutsTheProgramStartsWith()
        {
            Assert.Equal("PDF", Assert.Single(Read<Printers>(Common.CommonKeys.PRINTERS_CONFIG_FILE).printers).RealName);
            Assert.Equal(2, Helper.PricesConfigToPlainPrices(Read<Precios>(Common.CommonKeys.PRICES_CONFIG_FILE)).Count);
            Assert.Equal(2, Read<OrientationConfig>(Common.CommonKeys.ORIENTATIONS_CONFIG_FILE).Orientations.Count);
            Assert.Contains(".txt", Read<FilesConfig>(Common.CommonKeys.FILES_CONFIG_FILE).TxtExtensions);
            Assert.Empty(Read<FinishesConfig>(Common.CommonKeys.FINISHES_CONFIG_FILE).Finishes);
            Assert.True(Read<GeneralConfig>(Common.CommonKeys.GENERAL_CONFIG_FILE).ExcludeHiddenFiles);
        }
    }
}
