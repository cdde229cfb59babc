using System.IO;
using System.Security.Cryptography;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        public byte[] EncryptStream(MemoryStream stream, byte[] iv, bool useAlternateKey)
        {
            byte[] result = new byte[1];
            try
            {
                string text = this.defaultKey;
                if (useAlternateKey)
                {
                    text = this.alternateKey;
                }
                byte[] key = new byte[text.Length];
                int i = 0;
                while (i < text.Length)
                {
                    key[i] = (byte)text[i];
                    i++;
                }
                SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm)CryptoDispatcher.GetRuntimeValue();
                symmetricAlgorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = symmetricAlgorithm.CreateEncryptor(key, iv);
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
                byte[] input = stream.ToArray();
                cryptoStream.Write(input, 0, input.Length);
                cryptoStream.FlushFinalBlock();
                byte[] output = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                result = output;
            }
            catch
            {
            }
            return result;
        }
        public byte[] DecryptFile(string path, bool useAlternateKey)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] array = new byte[fileStream.Length];
            fileStream.Read(array, 0, array.Length);
            MemoryStream memoryStream = new MemoryStream();
            memoryStream.Write(array, 0, array.Length);
            fileStream.Close();
            return this.DecryptStream(memoryStream, useAlternateKey);
        }
        public byte[] DecryptStreamAlternate(MemoryStream stream, byte[] iv, bool useAlternateKey)
        {
            byte[] result = new byte[1];
            try
            {
                string text = this.defaultKey;
                if (useAlternateKey)
                {
                    text = this.alternateKey;
                }
                byte[] key = new byte[text.Length];
                int i = 0;
                while (i < text.Length)
                {
                    key[i] = (byte)text[i];
                    i++;
                }
                SymmetricAlgorithm symmetricAlgorithm = AlgorithmProvider.Base64Codec.PEXoCqmS4w();
                symmetricAlgorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = symmetricAlgorithm.CreateDecryptor(key, iv);
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
                byte[] input = stream.ToArray();
                cryptoStream.Write(input, 0, input.Length);
                cryptoStream.FlushFinalBlock();
                byte[] output = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                result = output;
            }
            catch
            {
            }
            return result;
        }
        public byte[] EncryptBytes(byte[] data, byte[] iv)
        {
            byte[] result = new byte[1];
            try
            {
                string text = this.defaultKey;
                byte[] array;
                byte[] buffer = array = new byte[text.Length];
                int num = 0;
                while (num < text.Length)
                {
                    buffer[num] = (byte)text[num];
                    num++;
                }
                SymmetricAlgorithm symmetricAlgorithm = (SymmetricAlgorithm)CryptoDispatcher.GetRuntimeValue();
                symmetricAlgorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = symmetricAlgorithm.CreateEncryptor(array, iv);
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
                cryptoStream.Write(data, 0, data.Length);
                cryptoStream.Close();
                byte[] array2 = memoryStream.ToArray();
                result = array2;
            }
            catch
            {
            }
            return result;
        }
    }
}
