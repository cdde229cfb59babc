/*
 * Encrypts the whole contents of a memory stream in CBC mode with one of two stored key and IV
 * pairs, returning the ciphertext in a new stream, or null on any failure.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Codec
{
    internal sealed partial class AesCipher
    {
        public MemoryStream EncryptStream(MemoryStream e, bool o)
        {
            try
            {
                string s3 = this.keyHex;
                string s = this.ivHex;
                // Passing true switches to the alternate key and IV pair.
                if (o)
                {
                    s3 = this.altKeyHex;
                    s = this.altIvHex;
                }
                // Each character becomes one byte holding its character code, so the key is as
                // long as the string, and a character above 255 throws.
                byte[] key = new byte[s3.Length];
                for (int i = 0; i < s3.Length; i++)
                {
                    key[i] = Convert.ToByte(s3[i]);
                }
                byte[] iv = new byte[s.Length];
                for (int j = 0; j < s.Length; j++)
                {
                    iv[j] = Convert.ToByte(s[j]);
                }
                SymmetricAlgorithm symmetricAlgorithm = AesProvider.StringTable.PEXoCqmS4w();
                symmetricAlgorithm.Mode = CipherMode.CBC;
                ICryptoTransform cryptoTransform = symmetricAlgorithm.CreateEncryptor(key, iv);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write);
                byte[] array = e.ToArray();
                cs.Write(array, 0, array.Length);
                // Writes the final padded block before the streams are closed.
                cs.FlushFinalBlock();
                // The returned stream is closed, so callers can still get its bytes through
                // ToArray but cannot read from it.
                ms.Close();
                cs.Close();
                return ms;
            }
            catch
            {
                // Any exception, such as a key length the algorithm rejects, gives null, so
                // callers must check for it.
                return null;
            }
        }
    }
}
