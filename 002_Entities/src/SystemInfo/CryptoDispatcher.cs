/*
 * Runs files, strings and byte arrays through a CBC-mode symmetric cipher whose IV and key come
 * from resource strings loaded in the constructor. Two IV/key pairs are kept, and a boolean
 * argument picks the alternate pair. The file helpers read a whole file into one buffer, put it in
 * a MemoryStream and hand it to DecryptStream. DecryptStream turns each character of the chosen
 * strings into one byte, builds a transform and writes the data through a CryptoStream into a
 * fresh MemoryStream. The three cipher methods return a one-byte array instead of throwing when
 * anything fails.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        private string defaultIv, alternateIv, defaultKey, alternateKey;
        private static string CachedText1;
        private static bool CacheFlag1;
        private static string CachedText2;
        private static bool CacheFlag2;
        private static string CachedText3;
        private static bool CacheFlag3;
        private static string CachedText4;
        private static bool CacheFlag4;
        private static string CachedText5;
        private static bool CacheFlag5;
        private static string CachedText6;
        private static bool CacheFlag6;
        private static string CachedText7;
        private static bool CacheFlag7;
        private static string CachedText8;
        private static bool CacheFlag8;
        private static string CachedText9;
        private static bool CacheFlag9;
        private static string CachedText10;
        private static bool CacheFlag10;
        private static string CachedText11;
        private static bool CacheFlag11;
        private static string CachedText12;
        private static bool CacheFlag12;
        private static string CachedText13;
        private static bool CacheFlag13;
        private static string CachedText14;
        private static bool CacheFlag14;
        private static string CachedText15;
        private static bool CacheFlag15;
        internal static CryptoDispatcher Instance;

        /// <summary>
        /// Reads resource 1056 and goes on only when Holder104 gives 12 for it. Holder104 is the
        /// same call that sizes the IV and key arrays in DecryptStream. On a match, the text is
        /// replaced by what Holder130 returns for it and resource 1108.
        /// </summary>
        internal void Execute()
        {
            string text = (string)GetResourceObject(1056);
            if (Holder104.dtwh8Fb7o(text, Holder104.InstanceB) != 12)
            {
                return;
            }
            text = Holder130.dtwh8Fb7o(text, (string)GetResourceObject(1108), Holder130.InstanceA);
        }

        /// <summary>
        /// InitializeLibraries and ReleaseResources run before any resource is read. Resources 1114
        /// and 1182 form the default IV/key pair, and 1218 and 1286 form the alternate pair.
        /// </summary>
        public CryptoDispatcher()
        {
            InitializeLibraries();
            ReleaseResources();
            this.defaultIv = "";
            this.alternateIv = "";
            this.defaultKey = "";
            this.alternateKey = "";
            this.defaultIv = (string)GetResourceObject(1114);
            this.defaultKey = (string)GetResourceObject(1182);
            this.alternateIv = (string)GetResourceObject(1218);
            this.alternateKey = (string)GetResourceObject(1286);
        }

        /// <summary>
        /// The buffer is sized by what Holder109 returns for the stream. FileShare.Read lets other
        /// readers keep the file open meanwhile. The file stream is closed before the transform
        /// runs, so the file is not held during it.
        /// </summary>
        public byte[] ReadEncryptedFile(string path, bool useAlternateKey)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer = new byte[Holder109.dtwh8Fb7o(fileStream, Holder109.Instance)];
            Holder08.dtwh8Fb7o(fileStream, buffer, 0, buffer.Length, Holder08.Instance);
            MemoryStream memoryStream = new MemoryStream();
            Holder145.dtwh8Fb7o(memoryStream, buffer, 0, buffer.Length, Holder145.Instance);
            Holder135.dtwh8Fb7o(fileStream, Holder135.InstanceB);
            return DecryptStream(memoryStream, useAlternateKey);
        }

        public void WriteEncryptedFile(string text, string path)
        {
            // Text becomes bytes through the encoding obtained from Holder131. ReadEncryptedText
            // uses the same source for the reverse step, so the two match only while both keep
            // using it.
            byte[] plainBytes = Holder05.dtwh8Fb7o(Holder131.dtwh8Fb7o(Holder131.InstanceA), text, Holder05.Instance);
            MemoryStream memoryStream = new MemoryStream();
            Holder145.dtwh8Fb7o(memoryStream, plainBytes, 0, plainBytes.Length, Holder145.Instance);
            // The alternate pair is always used here. The transform runs before the file is
            // touched, so a cipher failure writes the one-byte failure array to the file instead
            // of raising an exception.
            byte[] encodedBytes = DecryptStream(memoryStream, true);
            Holder42.dtwh8Fb7o(InstanceHolder.dtwh8Fb7o(path, InstanceHolder.Secondary), Holder42.Instance);
            // FileMode.Create replaces any existing file. The finally block closes it even when
            // the write throws.
            FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            try
            {
                Holder145.dtwh8Fb7o(fileStream, encodedBytes, 0, encodedBytes.Length, Holder145.Instance);
            }
            finally
            {
                Holder135.dtwh8Fb7o(fileStream, Holder135.InstanceB);
            }
        }

        public string ReadEncryptedText(string path)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[Holder109.dtwh8Fb7o(fileStream, Holder109.Instance)];
            Holder08.dtwh8Fb7o(fileStream, buffer, 0, buffer.Length, Holder08.Instance);
            Holder135.dtwh8Fb7o(fileStream, Holder135.InstanceB);
            MemoryStream memoryStream = new MemoryStream();
            Holder145.dtwh8Fb7o(memoryStream, buffer, 0, buffer.Length, Holder145.Instance);
            // The alternate pair is fixed here, as in WriteEncryptedFile. If the transform fails,
            // the one-byte array is decoded, and the caller gets a short string rather than an
            // exception.
            byte[] decryptedBytes = DecryptStream(memoryStream, true);
            return Holder32.dtwh8Fb7o(Holder131.dtwh8Fb7o(Holder131.InstanceA), decryptedBytes, 0, decryptedBytes.Length, Holder32.Instance);
        }

        /// <summary>
        /// Reads the file the same way as ReadEncryptedFile but skips the resource keys. The raw
        /// bytes go to EncryptBytes with the caller's key.
        /// </summary>
        public byte[] ReadFileWithKey(string path, byte[] key)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer = new byte[Holder109.dtwh8Fb7o(fileStream, Holder109.Instance)];
            Holder08.dtwh8Fb7o(fileStream, buffer, 0, buffer.Length, Holder08.Instance);
            Holder135.dtwh8Fb7o(fileStream, Holder135.InstanceB);
            return EncryptBytes(buffer, key);
        }

        public byte[] DecryptStream(MemoryStream stream, bool useAlternateKey)
        {
            try
            {
                string ivText = defaultIv;
                string keyText = defaultKey;
                if (useAlternateKey)
                {
                    ivText = alternateIv;
                    keyText = alternateKey;
                }
                // Each character becomes one byte through Holder15 and Holder95, so a 16-character
                // IV string gives a 16-byte IV. The byte counts must be sizes the algorithm
                // accepts. If they are not, the catch below returns its failure array.
                byte[] ivBytes = new byte[Holder104.dtwh8Fb7o(ivText, Holder104.InstanceB)];
                for (int i = 0; i < Holder104.dtwh8Fb7o(ivText, Holder104.InstanceB); i++)
                {
                    ivBytes[i] = Holder95.dtwh8Fb7o(Holder15.dtwh8Fb7o(ivText, i, Holder15.Instance), Holder95.Instance);
                }
                byte[] keyBytes = new byte[Holder104.dtwh8Fb7o(keyText, Holder104.InstanceB)];
                for (int i = 0; i < Holder104.dtwh8Fb7o(keyText, Holder104.InstanceB); i++)
                {
                    keyBytes[i] = Holder95.dtwh8Fb7o(Holder15.dtwh8Fb7o(keyText, i, Holder15.Instance), Holder95.Instance);
                }
                // CBC is applied before Holder87 builds the transform. A transform takes the
                // settings in force when it is created, so moving this call later would not affect
                // it.
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetRuntimeValue();
                Holder55.dtwh8Fb7o(algorithm, CipherMode.CBC, Holder55.Instance);
                // ivBytes is passed before keyBytes here and in the other two cipher methods.
                ICryptoTransform transform = Holder87.dtwh8Fb7o(algorithm, ivBytes, keyBytes, Holder87.InstanceA);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] input = Holder80.dtwh8Fb7o(stream, Holder80.Instance);
                Holder145.dtwh8Fb7o(cryptoStream, input, 0, input.Length, Holder145.Instance);
                // The InstanceC call on the crypto stream comes before the output is read. A
                // write-mode CryptoStream keeps its last block until it is finalized, so this
                // order decides whether the result is complete.
                Holder135.dtwh8Fb7o(cryptoStream, Holder135.InstanceC);
                byte[] result = Holder80.dtwh8Fb7o(output, Holder80.Instance);
                Holder135.dtwh8Fb7o(output, Holder135.InstanceB);
                Holder135.dtwh8Fb7o(cryptoStream, Holder135.InstanceB);
                return result;
            }
            catch (Exception)
            {
                // Any exception, from a rejected key length to a stream error, becomes new
                // byte[1], a single zero byte. A caller can tell it apart from real output only by
                // its content and length.
                return new byte[1];
            }
        }

        /// <summary>
        /// Same pipeline as DecryptStream, but the caller's key and IV bytes are used as given and
        /// the data array is written directly. No resource strings are involved.
        /// </summary>
        public byte[] EncryptBytes(byte[] data, byte[] key, byte[] iv)
        {
            try
            {
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetRuntimeValue();
                Holder55.dtwh8Fb7o(algorithm, CipherMode.CBC, Holder55.Instance);
                ICryptoTransform transform = Holder87.dtwh8Fb7o(algorithm, iv, key, Holder87.InstanceA);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                Holder145.dtwh8Fb7o(cryptoStream, data, 0, data.Length, Holder145.Instance);
                Holder135.dtwh8Fb7o(cryptoStream, Holder135.InstanceC);
                byte[] result = Holder80.dtwh8Fb7o(output, Holder80.Instance);
                Holder135.dtwh8Fb7o(output, Holder135.InstanceB);
                Holder135.dtwh8Fb7o(cryptoStream, Holder135.InstanceB);
                return result;
            }
            catch (Exception)
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// Matches DecryptStream step for step, with two differences. The algorithm comes from
        /// AlgorithmProvider.Base64Codec.PEXoCqmS4w() instead of GetRuntimeValue, and the input is
        /// the given array instead of a stream's contents.
        /// </summary>
        public byte[] DecryptBytes(byte[] data, bool useAlternateKey)
        {
            try
            {
                string ivText = defaultIv;
                string keyText = defaultKey;
                if (useAlternateKey)
                {
                    ivText = alternateIv;
                    keyText = alternateKey;
                }
                byte[] ivBytes = new byte[Holder104.dtwh8Fb7o(ivText, Holder104.InstanceB)];
                for (int i = 0; i < Holder104.dtwh8Fb7o(ivText, Holder104.InstanceB); i++)
                {
                    ivBytes[i] = Holder95.dtwh8Fb7o(Holder15.dtwh8Fb7o(ivText, i, Holder15.Instance), Holder95.Instance);
                }
                byte[] keyBytes = new byte[Holder104.dtwh8Fb7o(keyText, Holder104.InstanceB)];
                for (int i = 0; i < Holder104.dtwh8Fb7o(keyText, Holder104.InstanceB); i++)
                {
                    keyBytes[i] = Holder95.dtwh8Fb7o(Holder15.dtwh8Fb7o(keyText, i, Holder15.Instance), Holder95.Instance);
                }
                SymmetricAlgorithm algorithm = AlgorithmProvider.Base64Codec.PEXoCqmS4w();
                Holder55.dtwh8Fb7o(algorithm, CipherMode.CBC, Holder55.Instance);
                ICryptoTransform transform = Holder87.dtwh8Fb7o(algorithm, ivBytes, keyBytes, Holder87.InstanceA);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] input = data;
                Holder145.dtwh8Fb7o(cryptoStream, input, 0, input.Length, Holder145.Instance);
                Holder135.dtwh8Fb7o(cryptoStream, Holder135.InstanceC);
                byte[] result = Holder80.dtwh8Fb7o(output, Holder80.Instance);
                Holder135.dtwh8Fb7o(output, Holder135.InstanceB);
                Holder135.dtwh8Fb7o(cryptoStream, Holder135.InstanceB);
                return result;
            }
            catch (Exception)
            {
                // Gives the same one-byte failure result as the other cipher methods, so callers
                // can check all three the same way.
                return new byte[1];
            }
        }
    }
}
