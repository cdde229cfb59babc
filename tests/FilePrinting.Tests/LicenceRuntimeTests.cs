using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using SystemInfo;
using Xunit;

namespace FilePrinting.Tests
{
    public class LicenceRuntimeTests
    {
        [Fact]
        public void StartAnswersWithTheLicenceCheckAndOpensNoMainWindow()
        {
            bool mainWindow = true;
            int boxes = Forms.CountMessageBoxes(() =>
            {
                Startup.ErrorReporting.CrashReporter.RunApplication();
                mainWindow = Application.OpenForms.OfType<MainForm>().Any();
            });
            Assert.Equal(1, boxes);
            Assert.False(mainWindow);
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Startup.ErrorReporting.CrashReporter)));
        }

        [Fact]
        public void EntitiesProviderGrantsNoLicenceWithoutOne()
        {
            var provider = new Licensing2.LicenseKeyProvider();

            Assert.Null(provider.GetLicense(null, typeof(LicenceRuntimeTests), null, false));
            Assert.False(License.Status.Licensed);
        }

        [Fact]
        public void SignatureCheckAcceptsTheSignedDataOnly()
        {
            byte[] data = Encoding.UTF8.GetBytes("licence text");
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                byte[] signature = rsa.SignData(data, "MD5");
                var verifier = new CryptoDispatcher.HashContext();
                verifier.ImportParameters(rsa.ExportParameters(false));

                Assert.True(verifier.VerifyData(data, signature));
                Assert.False(verifier.VerifyData(Encoding.UTF8.GetBytes("licence text!"), signature));
                signature[10] ^= 1;
                Assert.False(verifier.VerifyData(data, signature));
                Assert.False(verifier.VerifyData(data, new byte[0]));
            }
        }

        [Fact]
        public void MachineKeyPartsAreTheStandardDigests()
        {
            CryptoDispatcher.ColorConverter.ResetProvider();

            Assert.Equal(0xCBF43926u, BitConverter.ToUInt32((byte[])CryptoDispatcher.ColorConverter.UnprotectData("123456789"), 0));
            Assert.Equal("A665A45920422F9D417E4867EFDC4FB8A04A1F3FFF1FA07E998E86F7F7A27AE3", CryptoDispatcher.ComputeHashString("123"));
        }

        [Fact]
        public void LicenceThatCannotBeReadLeavesNoKey()
        {
            var loader = new CryptoDispatcher.LicenseLoader();
            byte[] key = loader.LastError.GetBytes();

            loader.SaveFileSafe(new byte[] { 1, 2, 3 }, false, new CryptoDispatcher.LicenseLoader());

            // Its key is dropped for a fresh random one, which no licence was read with.
            Assert.NotEqual(key, loader.LastError.GetBytes());
            Assert.False(loader.LastError.GetLoaded());
        }

        [Fact]
        public void LicenceTextIsReadBySectionAndKeyAndABrokenLineIsRefused()
        {
            var source = new CryptoDispatcher.LicenseSource(new MemoryStream(Encoding.UTF8.GetBytes(
                "; issued\n[Licence] ; head\nName = Ann Lee ; owner\n\nSeats=3\n[Computer]\nValue0 = A1\n")));

            CryptoDispatcher.LicenseRecord licence = source.GetTextSource().GetRecord("Licence");
            Assert.Equal("Ann Lee", licence.zFvDHt5PjE("Name"));
            Assert.Equal("3", licence.GetValue("Seats"));
            Assert.Equal("A1", source.GetRecords().GetAt(1).GetValue(0).GetText());

            Assert.Throws<CryptoDispatcher.ConfigParseException>(() =>
                new CryptoDispatcher.LicenseSource(new MemoryStream(Encoding.UTF8.GetBytes("[Licence\nName = Ann\n"))));
            Assert.Throws<CryptoDispatcher.ConfigParseException>(() =>
                new CryptoDispatcher.LicenseSource(new MemoryStream(Encoding.UTF8.GetBytes("[Licence]\nName Ann\n"))));
        }

        [Fact]
        public void MachineKeyCheckRefusesAMissingShortOrForeignKey()
        {
            Assert.False(CryptoDispatcher.ColorConverter.ValidateToken(null, true, true, true, true));
            Assert.False(CryptoDispatcher.ColorConverter.ValidateToken("ABCD-EF01", false, false, false, false));
            Assert.False(CryptoDispatcher.ColorConverter.ValidateToken("ABCD-EF01-2345-6789", true, false, false, false));
            Assert.False(CryptoDispatcher.ColorConverter.ValidateToken("ABCD-EF01-2345-6789", false, false, false, true));
        }
    }
}
