using System.IO;
using System.Windows.Forms;

namespace Licensing2
{
    internal partial class LicenseKeyProvider
    {
        /// <summary>
        /// Decides the licence. The program's licence settings are read from the resource
        /// embedded under this provider's name; a licence passed as bytes, else the licence file
        /// the settings name or one in the program's folder, must then pass the key, signature
        /// and machine checks. Null when no licence passes, which LicenseManager.Validate turns
        /// into a LicenseException.
        /// </summary>
        private System.ComponentModel.License BuildLicense(byte[] data)
        {
            EnsureInitialized();
            License.Status.Clear();
            SystemInfo.CryptoDispatcher.LicenseLoader request = new SystemInfo.CryptoDispatcher.LicenseLoader();
            try
            {
                Stream settings = (Stream)GetManifestResource(typeof(LicenseKeyProvider).Assembly, typeof(LicenseKeyProvider).FullName);
                BinaryReader reader = new BinaryReader(settings);
                LoadFromBytes(request, ReadBytes2(reader, (int)GetStreamLength(GetBaseStream(reader))));
                CloseReader(reader);
            }
            catch
            {
                return null;
            }
            bool accepted = data.Length > 0
                ? TryLoadFromBytes(request, data)
                : ValidateLicense(request) || TryLoadFromFolder(request, Path.GetDirectoryName(Application.ExecutablePath));
            if (!accepted)
                return null;
            License.Status.Licensed = true;
            CurrentLicense = activeLicense;
            return new KeyLicense(activeLicense.BoundKey);
        }

        /// <summary>The licence granted to the program, under the key it is bound to.</summary>
        private sealed class KeyLicense : System.ComponentModel.License
        {
            private readonly string key;

            public KeyLicense(string key)
            {
                this.key = key;
            }

            public override string LicenseKey => key;

            public override void Dispose()
            {
            }
        }
    }
}
