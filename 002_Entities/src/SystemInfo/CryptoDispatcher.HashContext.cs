using System;
using System.Security.Cryptography;
using System.Xml;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// The RSA public-key check of a licence signature: PKCS#1 v1.5 over an MD5 digest.
        /// </summary>
        internal partial class HashContext
        {
            // DigestInfo of MD5 (RFC 8017, 9.2) with the algorithm byte at 13 left zero.
            private static readonly byte[] Md5DigestPrefix = { 0x30, 0x20, 0x30, 0x0c, 0x06, 0x08, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x02, 0x00, 0x05, 0x00, 0x04, 0x10 };

            public override int KeySize
            {
                get => keySizeBytes * 8;
                set => throw new ArgumentException();
            }

            public override byte[] EncryptValue(byte[] rgb) => EncryptBlock(rgb);

            /// <summary>True when the signature, opened with the public key, holds this MD5 digest.</summary>
            public bool VerifyHash(byte[] hash, byte[] signature)
            {
                if (signature.Length != keySizeBytes)
                    return false;
                byte[] block = EncryptBlock(signature);
                if (block[0] != 0 || block[1] != 1)
                    return false;
                int i = 2;
                while (i < block.Length - 1 && block[i] == 255)
                    i++;
                if (i >= block.Length - 1 || block[i] != 0)
                    return false;
                i++;
                if (block.Length - i != 34 || block[i + 13] != 5)
                    return false;
                block[i + 13] = 0;
                for (int k = 0; k < 18; k++)
                    if (block[i + k] != Md5DigestPrefix[k])
                        return false;
                for (int k = 0; k < 16; k++)
                    if (block[i + 18 + k] != hash[k])
                        return false;
                return true;
            }

            public bool VerifyData(byte[] data, byte[] signature) => VerifyHash(AlgorithmProvider.Base64Codec.XEDoeIU7mj(data), signature);

            protected override void Dispose(bool disposing)
            {
                modulus = exponent = primeP = primeQ = dmP = dmQ = inverseQ = privateD = null;
            }

            private static void Vs5qWvJqGcnPlfnRaEi() => Bootstrap.Initializer.kLjw4iIsCLsZtxc4lksN0j();

            private static void fJHVZMJm5Vk4CJccsSL() => AlgorithmProvider.Base64Codec.w65ov7siki();

            private static object KiQirQJd0H0bwUNxfWn(int id) => AlgorithmProvider.Base64Codec.L3hoFlcqP6(id);

            private static object FfYBWAJiOHAksF4GtW2(BigNumber number) => number == null ? null : number.ePgNKZUITf();

            private static bool VTU9nLJkHsB0ZxXMi2D(BigNumber value, BigNumber modulus) => value.CompareTo(modulus) >= 0;

            /// <summary>The data with zero bytes in front up to size.</summary>
            private static byte[] IKZyDJoQ3I(byte[] data, int size)
            {
                if (data.Length >= size)
                    return data;
                byte[] result = new byte[size];
                Buffer.BlockCopy(data, 0, result, size - data.Length, data.Length);
                return result;
            }

            /// <summary>Reads the element's Base64 text into value when the element has that name.</summary>
            private static bool N5VytNSYAX(XmlReader reader, string elementName, string expectedName, ref BigNumber value)
            {
                if (string.Compare(elementName, expectedName, true) != 0)
                    return false;
                value = new BigNumber(Convert.FromBase64String(reader.ReadString()));
                return true;
            }
        }
    }
}
