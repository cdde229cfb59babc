/*
 * Runs whole buffers through a symmetric cipher in CBC mode, encrypting or decrypting with either
 * a caller-supplied key or key strings held on the instance. Each method turns its IV string (and
 * for DecryptWithStoredKey also its key string) into bytes, one byte per character. It then gets
 * an algorithm instance from a helper, writes the entire input through a CryptoStream into a
 * MemoryStream and returns the collected bytes. DecryptFile loads a file and hands its content to
 * DecryptWithStoredKey. Every method except DecryptFile catches any exception and returns a
 * one-byte array instead of throwing.
 */
using System;
using System.Linq;

namespace HardwareInfo
{
    internal sealed partial class LicenseStore
    {
       /// <summary>
       /// Encrypts the stream's full content with the caller's key and one of the two stored IVs:
       /// useFallbackIv false picks IvHex, true picks FallbackIvHex.
       /// </summary>
       public byte[] EncryptWithKey(System.IO.MemoryStream input, byte[] key, bool useFallbackIv)
        {
            try
            {
               string ivText;
                if (!useFallbackIv)
                {
                    ivText = this.IvHex;
                }
                else
                {
                    ivText = this.FallbackIvHex;
                }
               byte[] keyBytes = key;
               // Each character becomes one byte holding its char code, not a hex pair, so "AB"
               // gives {65, 66} and the IV length in bytes equals the string length. A character
               // above 255 makes Convert.ToByte throw, which ends in the catch.
               byte[] ivBytes = new byte[System.Convert.ToInt32(ivText.Length)];
               for (int i = 0; i < System.Convert.ToInt32(ivText.Length); i++)
               {
                  ivBytes[i] = System.Convert.ToByte(ivText[i]);
               }
               // A helper result that is not a SymmetricAlgorithm throws InvalidCastException
               // here, which the catch turns into the failure result.
               System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetPlaceholder();
               // Only the mode is set here, so padding stays at the instance's default.
               algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
               System.Security.Cryptography.ICryptoTransform transform = algorithm.CreateEncryptor(keyBytes, ivBytes);
               System.IO.MemoryStream output = new System.IO.MemoryStream();
               System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
               byte[] data = input.ToArray();
               cryptoStream.Write(data, 0, data.Length);
               // FlushFinalBlock writes the last, padded block; reading output before this call
               // would drop the tail of the result.
               cryptoStream.FlushFinalBlock();
               byte[] result;
               result = output.ToArray();
               output.Close();
               cryptoStream.Close();
                return result;
            }
            catch (Exception)
            {
                // Any failure, whether conversion, cast, or a key or IV size the algorithm
                // rejects, collapses into a single zero byte. Callers therefore see no exception
                // and must check for this one-byte result.
                byte[] failed = new byte[1];
                return failed;
            }
        }
      /// <summary>
      /// Reads the whole file into memory and decrypts it with a stored key. There is no catch
      /// here, so a missing or locked file throws to the caller. Cipher errors inside
      /// DecryptWithStoredKey still come back as the one-byte result.
      /// </summary>
      public byte[] DecryptFile(string path, bool useSecondaryKey)
      {
				global::System.IO.FileStream file;
				global::System.IO.MemoryStream buffer;
				byte[] data;
				file = new global::System.IO.FileStream(path, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.Read);
				buffer = new global::System.IO.MemoryStream();
				data = new byte[file.Length];
				file.Read(data, 0, data.Length);
				buffer.Write(data, 0, data.Length);
				file.Close();
				return DecryptWithStoredKey(buffer, useSecondaryKey);

      }
      /// <summary>
      /// Decrypts with key and IV strings held on the instance. useSecondaryKey true pairs
      /// SecondaryKeyHex with FallbackIvHex, and false pairs PrimaryKeyHex with IvHex, so each
      /// stored key always goes with its own IV.
      /// </summary>
      public byte[] DecryptWithStoredKey(System.IO.MemoryStream input, bool useSecondaryKey)
      {
         try
         {
            string keyText;
            string ivText;
            if (useSecondaryKey)
            {
               keyText = this.SecondaryKeyHex;
               ivText = this.FallbackIvHex;
            }
            else
            {
               keyText = this.PrimaryKeyHex;
               ivText = this.IvHex;
            }
            byte[] data = input.ToArray();
            // The key uses the same one-byte-per-character rule: a 16-character string yields a
            // 16-byte key. A length the algorithm rejects fails into the catch.
            byte[] keyBytes = new byte[System.Convert.ToInt32(keyText.Length)];
            for (int i = 0; i < System.Convert.ToInt32(keyText.Length); i++)
            {
               keyBytes[i] = System.Convert.ToByte(keyText[i]);
            }
            byte[] ivBytes = new byte[System.Convert.ToInt32(ivText.Length)];
            for (int i = 0; i < System.Convert.ToInt32(ivText.Length); i++)
            {
                    ivBytes[i] = System.Convert.ToByte(ivText[i]);
                }
            System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetPlaceholder();
            algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
            System.Security.Cryptography.ICryptoTransform transform = algorithm.CreateDecryptor(keyBytes, ivBytes);
            System.IO.MemoryStream output = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
            cryptoStream.Write(data, 0, data.Length);
            cryptoStream.FlushFinalBlock();
            byte[] result;
            result = output.ToArray();
            output.Close();
            cryptoStream.Close();
            return result;
         }
         catch (Exception)
         {
            byte[] failed = new byte[1];
            return failed;
         }
      }
      /// <summary>
      /// Takes the same arguments as EncryptWithKey but builds a decryptor from the caller's key
      /// and the chosen IV. It therefore reverses EncryptWithKey output made with the same key and
      /// flag, provided GetPlaceholder yields the same algorithm type.
      /// </summary>
      public byte[] EncryptStream(System.IO.MemoryStream input, byte[] key, bool useFallbackIv)
      {
         try
         {
            // IvHex is the default and is replaced only when useFallbackIv is true.
            string ivText = this.IvHex;
            if (useFallbackIv)
            {
               ivText = this.FallbackIvHex;
            }
            byte[] keyBytes = key;
            byte[] ivBytes = new byte[System.Convert.ToInt32(ivText.Length)];
            for (int i = 0; i < System.Convert.ToInt32(ivText.Length); i++)
            {
               ivBytes[i] = System.Convert.ToByte(ivText[i]);
            }
            System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetPlaceholder();
            algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
            // CreateDecryptor, not CreateEncryptor, decides the direction here; the method name
            // does not.
            System.Security.Cryptography.ICryptoTransform transform = algorithm.CreateDecryptor(keyBytes, ivBytes);
            System.IO.MemoryStream output = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
            byte[] data = input.ToArray();
            cryptoStream.Write(data, 0, data.Length);
            cryptoStream.FlushFinalBlock();
            byte[] result;
            result = output.ToArray();
            output.Close();
            cryptoStream.Close();
            return result;
         }
         catch (Exception)
         {
            byte[] failed = new byte[1];
            return failed;
         }
      }
      /// <summary>
      /// Encrypts a plain byte array with the caller's key and always IvHex. The algorithm comes
      /// from a different helper than in the other methods and is already typed as
      /// SymmetricAlgorithm, so no cast is needed.
      /// </summary>
      public byte[] EncryptBytes(byte[] input, byte[] key)
        {
            try
            {
               string ivText = this.IvHex;
               byte[] ivBytes = new byte[System.Convert.ToInt32(ivText.Length)];
               for (int i = 0; i < System.Convert.ToInt32(ivText.Length); i++)
               {
                  ivBytes[i] = System.Convert.ToByte(ivText[i]);
               }
               System.Security.Cryptography.SymmetricAlgorithm algorithm = ResourceResolver.StringTable.PEXoCqmS4w();
               algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
               System.Security.Cryptography.ICryptoTransform transform = algorithm.CreateEncryptor(key, ivBytes);
               System.IO.MemoryStream output = new System.IO.MemoryStream();
               System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
               // data refers to the caller's array itself; it is only read, never changed.
               byte[] data = input;
               cryptoStream.Write(data, 0, data.Length);
               cryptoStream.FlushFinalBlock();
               byte[] result;
               result = output.ToArray();
               output.Close();
               cryptoStream.Close();
                return result;
            }
            catch (Exception)
            {
                byte[] failed = new byte[1];
                return failed;
            }
        }
      /// <summary>
      /// Decrypts the stream's content with the caller's key and always IvHex, with no option to
      /// switch to the fallback IV.
      /// </summary>
      public byte[] DecryptBytes(System.IO.MemoryStream input, byte[] key)
      {
         try
         {
            string ivText = this.IvHex;
            byte[] ivBytes = new byte[System.Convert.ToInt32(ivText.Length)];
            for (int i = 0; i < System.Convert.ToInt32(ivText.Length); i++)
            {
               ivBytes[i] = System.Convert.ToByte(ivText[i]);
            }
            System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetPlaceholder();
            algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
            System.Security.Cryptography.ICryptoTransform transform = algorithm.CreateDecryptor(key, ivBytes);
            System.IO.MemoryStream output = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
            byte[] data = input.ToArray();
            cryptoStream.Write(data, 0, data.Length);
            cryptoStream.FlushFinalBlock();
            byte[] result;
            result = output.ToArray();
            output.Close();
            cryptoStream.Close();
            return result;
         }
         catch (Exception)
         {
            // The same single-zero-byte result as the other methods, so a failed decryption looks
            // identical to a failed encryption.
            byte[] failed = new byte[1];
            return failed;
         }
      }
    }
}
