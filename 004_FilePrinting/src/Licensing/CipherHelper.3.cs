/*
 * Both methods run a symmetric cipher in CBC mode over the whole contents of a MemoryStream,
 * writing through a CryptoStream into a new MemoryStream. Decrypt takes its key bytes from the
 * caller and builds the second byte array for the transform from PrimaryKey, then returns a byte
 * array. ProcessStream builds both arrays from stored strings, choosing one of two pairs by a
 * flag, and returns the output stream. Both catch every exception and return a fallback value
 * instead.
 */
using System.Security.Cryptography;

namespace Licensing
{
    internal sealed partial class CipherHelper
    {
        public byte[] Decrypt(System.IO.MemoryStream input, byte[] keyBytes)
        {
            try
            {
                // Each index of keyText becomes one byte through HazelHolder and ByteConverter. If
                // ServiceRegistry returns a count of 16, indexes 0 to 15 are filled.
                string keyText = (string)PrimaryKey;
                byte[] keyTextBytes = new byte[ServiceRegistry.Invoke(keyText, ServiceRegistry.MetricsService)];
                for (int index = 0; index < ServiceRegistry.Invoke(keyText, ServiceRegistry.MetricsService); index++)
                {
                    keyTextBytes[index] = ByteConverter.Invoke(HazelHolder.Invoke(keyText, index, HazelHolder.Instance), ByteConverter.Instance);
                }

                // Here the algorithm comes from GetDefaultValue, whereas ProcessStream gets its
                // own from Localization.StringTable.Create.
                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetDefaultValue();
                CipherModeSetter.Invoke(algorithm, System.Security.Cryptography.CipherMode.CBC, CipherModeSetter.Instance);
                // The caller's keyBytes and the bytes built from PrimaryKey go to HandleHolder in
                // the same positions where ProcessStream passes its key and vector.
                System.Security.Cryptography.ICryptoTransform transform = HandleHolder.Invoke(algorithm, keyBytes, keyTextBytes, HandleHolder.SecondaryHandle);

                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] data = ByteSequenceHelper.Invoke(input, ByteSequenceHelper.Instance);
                GraniteHolder.Invoke(cryptoStream, data, 0, data.Length, GraniteHolder.Instance);
                // In write mode a CryptoStream holds back the final block until it is finalized,
                // so output is read only after ResourceReleaser has been called on cryptoStream.
                ResourceReleaser.Invoke(cryptoStream, ResourceReleaser.Instance);
                byte[] result = ByteSequenceHelper.Invoke(output, ByteSequenceHelper.Instance);
                SingletonHolder013.Invoke(output, SingletonHolder013.Instance13);
                SingletonHolder013.Invoke(cryptoStream, SingletonHolder013.Instance13);
                return result;
            }
            catch
            {
                // Any failure yields a one-element array holding zero rather than an exception.
                return new byte[1];
            }
        }

        public System.IO.MemoryStream ProcessStream(System.IO.MemoryStream input, bool useAlternateKeys)
        {
            try
            {
                string keyText = (string)FallbackKey;
                string vectorText = (string)PrimaryKey;
                // With the flag set, AltKey and zt2Top7wHg replace FallbackKey and PrimaryKey as
                // the key and vector text.
                if (useAlternateKeys)
                {
                    keyText = (string)AltKey;
                    vectorText = (string)zt2Top7wHg;
                }

                byte[] keyBytes = new byte[ServiceRegistry.Invoke(keyText, ServiceRegistry.MetricsService)];
                for (int index = 0; index < ServiceRegistry.Invoke(keyText, ServiceRegistry.MetricsService); index++)
                {
                    keyBytes[index] = ByteConverter.Invoke(HazelHolder.Invoke(keyText, index, HazelHolder.Instance), ByteConverter.Instance);
                }

                byte[] vectorBytes = new byte[ServiceRegistry.Invoke(vectorText, ServiceRegistry.MetricsService)];
                for (int index = 0; index < ServiceRegistry.Invoke(vectorText, ServiceRegistry.MetricsService); index++)
                {
                    vectorBytes[index] = ByteConverter.Invoke(HazelHolder.Invoke(vectorText, index, HazelHolder.Instance), ByteConverter.Instance);
                }

                System.Security.Cryptography.SymmetricAlgorithm algorithm = Localization.StringTable.Create();
                CipherModeSetter.Invoke(algorithm, System.Security.Cryptography.CipherMode.CBC, CipherModeSetter.Instance);
                System.Security.Cryptography.ICryptoTransform transform = HandleHolder.Invoke(algorithm, keyBytes, vectorBytes, HandleHolder.SecondaryHandle);

                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] data = ByteSequenceHelper.Invoke(input, ByteSequenceHelper.Instance);
                GraniteHolder.Invoke(cryptoStream, data, 0, data.Length, GraniteHolder.Instance);
                ResourceReleaser.Invoke(cryptoStream, ResourceReleaser.Instance);
                SingletonHolder013.Invoke(output, SingletonHolder013.Instance13);
                SingletonHolder013.Invoke(cryptoStream, SingletonHolder013.Instance13);
                // The stream itself is returned after SingletonHolder013 has been called on it.
                return output;
            }
            catch
            {
                // Failure is signalled with null, unlike the one-byte array that Decrypt returns.
                return null;
            }
        }
    }
}
