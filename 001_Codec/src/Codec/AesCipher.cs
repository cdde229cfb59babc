/*
 * Runs data through Rijndael (AES) in CBC mode using one of two built-in key/IV text pairs, or a
 * key and IV the caller supplies. The constructor loads both pairs, and the file and buffer
 * methods read input into memory and pass it to DecryptStream, ApplyCipher or EncryptBytes. Each
 * of these turns the key and IV into bytes and calls CreateEncryptor, so their output is encrypted
 * whatever the method name says. Any failure is reported by returning a one-byte array rather than
 * by throwing.
 */
namespace Codec
{
    using System;
    using System.Security.Cryptography;
    using System.IO;

    internal sealed partial class AesCipher
    {
        /// <summary>
        /// The key and IV fields hold text, not bytes. Each character later becomes one byte, so a
        /// 16-character key gives a 128-bit key, and IV text must be 16 characters to match the
        /// default 128-bit block.
        /// </summary>
        private string keyHex;
        private string altKeyHex;
        private string ivHex;
        private string altIvHex;

        private static string CacheKey;
        private static bool CacheKeyLoaded;
        private static string CacheValue;
        private static bool CacheValueLoaded;
        private static string CachedText03;
        private static bool CachedText03Loaded;
        private static string CachedText04;
        private static bool CachedText04Loaded;
        private static string CachedText05;
        private static bool CachedText05Loaded;
        private static string BufferText;
        private static bool BufferTextLoaded;
        private static string CachedText07;
        private static bool CachedText07Loaded;
        private static string CachedText08;
        private static bool CachedText08Loaded;
        private static string CachedText09;
        private static bool CachedText09Loaded;
        private static string CachedText10;
        private static bool CachedText10Loaded;
        private static string CachedText11;
        private static bool CachedText11Loaded;
        private static string CachedText12;
        private static bool CachedText12Loaded;
        private static string CachedText13;
        private static bool CachedText13Loaded;
        private static string CachedText14;
        private static bool CachedText14Loaded;
        private static string CachedText15;
        private static bool CachedText15Loaded;

        internal void ResetState()
        {
            string str = (string) BoxConstant(0x10a);
            if (str.Length == 12)
            {
                str = string.Concat(str, (string) BoxConstant(0x13e));
            }
        }

        /// <summary>
        /// Sets both key/IV pairs before any cipher method can run. The methods below only read
        /// these fields and never change them.
        /// </summary>
        public AesCipher()
        {
            this.keyHex = (string) BoxConstant(0x144);
            this.altKeyHex = (string) BoxConstant(0x1ac);
            this.ivHex = (string) BoxConstant(0x188);
            this.altIvHex = (string) BoxConstant(0x1f0);
        }

        /// <summary>
        /// Reads the whole file into an array sized by the stream length and copies it into a
        /// MemoryStream for DecryptStream. The bytes returned are therefore the file encrypted with
        /// the chosen pair.
        /// </summary>
        public byte[] ReadDecryptedFile(string filePath, bool useAlternateKey)
        {
            FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] input = new byte[stream.Length];
            stream.Read(input, 0, input.Length);
            stream.Close();
            MemoryStream stream2 = new MemoryStream();
            stream2.Write(input, 0, input.Length);
            return DecryptStream(stream2, useAlternateKey);
        }

        /// <summary>
        /// Converts the text to UTF-8 and always encrypts it with the alternate pair. On failure
        /// the one-byte array is written to the file as if it were the result.
        /// </summary>
        public void WriteEncryptedFile(string text, string destinationPath)
        {
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(text);
            MemoryStream stream = new MemoryStream();
            stream.Write(buffer, 0, buffer.Length);
            byte[] buffer2 = this.DecryptStream(stream, true);
            // Creating and disposing the file first ensures it exists and is empty before it is
            // opened for writing.
            File.Create(destinationPath).Dispose();
            FileStream stream2 = new FileStream(destinationPath, FileMode.Create, FileAccess.ReadWrite);
            stream2.Write(buffer2, 0, buffer2.Length);
            stream2.Close();
        }

        public string ReadEncryptedText(string sourcePath)
        {
            FileStream stream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read);
            byte[] input = new byte[stream.Length];
            stream.Read(input, 0, input.Length);
            stream.Close();
            MemoryStream stream2 = new MemoryStream();
            stream2.Write(input, 0, input.Length);
            // Always uses the alternate flag, and decodes whatever bytes O8m0jLibDl returns as
            // UTF-8 text.
            byte[] output = this.O8m0jLibDl(stream2, true);
            return System.Text.Encoding.UTF8.GetString(output, 0, output.Length);
        }

        /// <summary>
        /// Reads the file bytes and passes them, with the caller's key, to DecryptBuffer.
        /// </summary>
        public byte[] DecryptFileWithKey(string filePath, byte[] key)
        {
            FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] input = new byte[stream.Length];
            stream.Read(input, 0, input.Length);
            stream.Close();
            return this.DecryptBuffer(input, key);
        }

        /// <summary>
        /// The flag chooses the key and IV together, so the two pairs are never mixed.
        /// </summary>
        public byte[] DecryptStream(MemoryStream input, bool useAlternateKey)
        {
            try
            {
                string str = this.keyHex;
                string ivText = this.ivHex;
                if (useAlternateKey)
                {
                    str = this.altKeyHex;
                    ivText = this.altIvHex;
                }
                byte[] buffer2 = new byte[str.Length];
                for (int i = 0; i < str.Length; i++)
                {
                    // Convert.ToByte(char) throws OverflowException for any character code above
                    // 255. The catch below then turns that into the one-byte result.
                    buffer2[i] = Convert.ToByte(str[i]);
                }
                byte[] rgbIV = new byte[ivText.Length];
                for (int i = 0; i < ivText.Length; i++)
                {
                    rgbIV[i] = Convert.ToByte(ivText[i]);
                }
                // Padding stays at the default PKCS7, which always adds at least one byte. For
                // example, a 5-byte input gives 16 bytes, and a 16-byte input gives 32 bytes
                // because a full padding block is added.
                SymmetricAlgorithm algorithm = RijndaelManaged.Create();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateEncryptor(buffer2, rgbIV);
                MemoryStream stream = new MemoryStream();
                CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                byte[] buffer3 = input.ToArray();
                stream2.Write(buffer3, 0, buffer3.Length);
                // FlushFinalBlock writes the last padded block. Without it, ToArray would return
                // output missing its final block.
                stream2.FlushFinalBlock();
                buffer3 = stream.ToArray();
                stream.Close();
                stream2.Close();
                return buffer3;
            }
            catch (Exception)
            {
                // Successful output is always a multiple of 16 bytes, so a length of 1 reliably
                // signals failure. Examples are a key that is not 16, 24 or 32 bytes long, or an
                // IV that is not 16 bytes.
                return new byte[1];
            }
        }

        /// <summary>
        /// Uses the caller's key and vector as given, so they must be valid AES sizes. Failures
        /// return the same one-byte array as the other methods.
        /// </summary>
        public byte[] EncryptBytes(byte[] input, byte[] vector, byte[] key)
        {
            byte[] buffer;
            try
            {
                byte[] rgbIV = vector;
                SymmetricAlgorithm algorithm = RijndaelManaged.Create();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateEncryptor(key, rgbIV);
                MemoryStream stream = new MemoryStream();
                CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                stream2.Write(input, 0, input.Length);
                stream2.FlushFinalBlock();
                buffer = stream.ToArray();
                stream.Close();
                stream2.Close();
            }
            catch (Exception)
            {
                buffer = new byte[1];
            }
            return buffer;
        }

        /// <summary>
        /// Works like DecryptStream but takes a byte array directly and gets its algorithm object
        /// from CreateRecord.
        /// </summary>
        public byte[] ApplyCipher(byte[] input, bool useAlternateKey)
        {
            try
            {
                string str = this.keyHex;
                string ivText = this.ivHex;
                if (useAlternateKey)
                {
                    str = this.altKeyHex;
                    ivText = this.altIvHex;
                }
                byte[] buffer2 = new byte[str.Length];
                for (int i = 0; i < str.Length; i++)
                {
                    buffer2[i] = Convert.ToByte(str[i]);
                }
                byte[] rgbIV = new byte[ivText.Length];
                for (int i = 0; i < ivText.Length; i++)
                {
                    rgbIV[i] = Convert.ToByte(ivText[i]);
                }
                // If CreateRecord returns something that is not a SymmetricAlgorithm, this cast
                // throws InvalidCastException. The catch turns that into the one-byte result.
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm) CreateRecord();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateEncryptor(buffer2, rgbIV);
                MemoryStream stream = new MemoryStream();
                CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                stream2.Write(input, 0, input.Length);
                stream2.FlushFinalBlock();
                byte[] buffer3 = stream.ToArray();
                stream.Close();
                stream2.Close();
                return buffer3;
            }
            catch (Exception)
            {
                return new byte[1];
            }
        }

        internal static AesCipher Instance;
    }
}
