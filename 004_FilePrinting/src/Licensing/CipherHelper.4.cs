/*
 * Hashes UTF-8 text with SHA-256 and returns the 32-byte digest raw, as Base64 or through
 * DecompressToStringBoxed. It also writes the byte array that WrapValue builds from
 * GetFallbackValue's parser to a file, and joins up to four selected values into one string. Each
 * hash method creates its own algorithm instance. It tries SHA256CryptoServiceProvider first and
 * falls back to SHA256Managed if that constructor throws; both give the same digest. The four
 * Build methods share one join pattern and differ only in which values they append and in what
 * order.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Licensing
{
    internal sealed partial class CipherHelper
    {
        /// <summary>
        /// The argument must be a string: any other type throws InvalidCastException at the cast,
        /// and null makes GetBytes throw ArgumentNullException. The digest is passed to
        /// DecompressToStringBoxed and its result is cast back to string.
        /// </summary>
        public static string ComputeSha256Hex(object text)
        {
            HashAlgorithm hashAlgorithm;
            byte[] hash;
            byte[] message = Encoding.UTF8.GetBytes((string)text);

            hashAlgorithm = null;
            try { hashAlgorithm = new SHA256CryptoServiceProvider(); }
            catch { hashAlgorithm = new SHA256Managed(); }

            hash = hashAlgorithm.ComputeHash(message);
            return (string)DecompressToStringBoxed(hash);
        }

        public static byte[] ComputeSha256(object text)
        {
            HashAlgorithm hashAlgorithm;
            byte[] message = Encoding.UTF8.GetBytes((string)text);

            hashAlgorithm = null;
            try { hashAlgorithm = new SHA256CryptoServiceProvider(); }
            catch { hashAlgorithm = new SHA256Managed(); }

            return hashAlgorithm.ComputeHash(message);
        }

        public static byte[] ComputeSha256Raw(object text)
        {
            HashAlgorithm hashAlgorithm;
            byte[] message = Encoding.UTF8.GetBytes((string)text);
            // The reversal works on bytes, not characters. For "ab" (61 62) the bytes hashed are
            // 62 61, the same input as "ba". For "é" (C3 A9) they become A9 C3, which is not the
            // UTF-8 of any reversed string. For non-ASCII text this digest therefore generally
            // differs from ComputeSha256 of the reversed string.
            Array.Reverse(message);

            hashAlgorithm = null;
            try { hashAlgorithm = new SHA256CryptoServiceProvider(); }
            catch { hashAlgorithm = new SHA256Managed(); }

            return hashAlgorithm.ComputeHash(message);
        }

        public static string ComputeSha256Base64(object text)
        {
            HashAlgorithm hashAlgorithm;
            byte[] hash;
            byte[] message = Encoding.UTF8.GetBytes((string)text);

            hashAlgorithm = null;
            try { hashAlgorithm = new SHA256CryptoServiceProvider(); }
            catch { hashAlgorithm = new SHA256Managed(); }

            hash = hashAlgorithm.ComputeHash(message);
            // A 32-byte digest always encodes to 44 Base64 characters, including one '=' of
            // padding.
            return Convert.ToBase64String(hash);
        }

        public static void SaveToFile(object destinationFilePath)
        {
            // GetFallbackValue must return a ConfigParser or null, and WrapValue must return a
            // byte array; otherwise these casts throw InvalidCastException.
            ConfigParser parser = (ConfigParser)GetFallbackValue();
            byte[] content = (byte[])WrapValue(parser);
            // FileMode.Create truncates an existing file or creates a new one, so afterwards the
            // file holds exactly the bytes written here.
            using (var stream = new FileStream((string)destinationFilePath, FileMode.Create, FileAccess.ReadWrite))
            {
                byte[] binaryFile = content;
                stream.Write(binaryFile, 0, binaryFile.Length);
                stream.Close();
            }
        }

        internal static string BuildDisplayName(bool useFirst, bool useSecond, bool useThird, bool useFourth)
        {
            string f;
            // f starts empty, so the first appended value gets no leading separator; if every flag
            // is false, the result is an empty string.
            f = "";
            if (useFirst)
            {
                f = (string)FetchFirstValue();
            }
            if (useSecond)
            {
                // The separator from string table entry 8392 is added only when f already has
                // text. With useFirst false and useSecond and useThird true, the result is second
                // value, separator, third value. An empty earlier value also suppresses the
                // separator, and a null one makes f.Length throw.
                if (f.Length > 0)
                {
                    f = f + Localization.StringTable.GetString(8392);
                }
                f = f + (string)FetchSecondValue();
            }
            if (useThird)
            {
                if (f.Length > 0)
                {
                    f = f + Localization.StringTable.GetString(8392);
                }
                f = f + (string)FetchThirdValue();
            }
            if (useFourth)
            {
                if (f.Length > 0)
                {
                    // This step takes the separator from GetLiteral(8392) rather than from the
                    // string table; the join logic is otherwise the same.
                    f = f + (string)GetLiteral(8392);
                }
                f = f + ReadFirstWmiValue();
            }
            return f;
        }

        internal static string BuildFullPath(bool useFirst, bool useSecond, bool useThird, bool useFourth)
        {
            string f;
            f = "";
            // Uses the same join rule as BuildDisplayName, in the order FetchFourthValue,
            // ReadWmiModelName, ReadBiosValue, ReadFirstWmiValue.
            if (useFirst)
            {
                f = (string)FetchFourthValue();
            }
            if (useSecond)
            {
                if (f.Length > 0)
                {
                    f = f + (string)GetLiteral(8392);
                }
                f = f + ReadWmiModelName();
            }
            if (useThird)
            {
                if (f.Length > 0)
                {
                    f = f + Localization.StringTable.GetString(8392);
                }
                f = f + ReadBiosValue();
            }
            if (useFourth)
            {
                if (f.Length > 0)
                {
                    f = f + Localization.StringTable.GetString(8392);
                }
                f = f + ReadFirstWmiValue();
            }
            return f;
        }

        internal static string BuildSearchKey(bool useFirst, bool useSecond, bool useThird, bool useFourth)
        {
            string f;
            f = "";
            // Starts with the same first value as BuildDisplayName, then appends FetchFifthValue,
            // BuildCombinedId and GetCachedValue.
            if (useFirst)
            {
                f = (string)FetchFirstValue();
            }
            if (useSecond)
            {
                if (f.Length > 0)
                {
                    f = f + Localization.StringTable.GetString(8392);
                }
                f = f + (string)FetchFifthValue();
            }
            if (useThird)
            {
                if (f.Length > 0)
                {
                    f = f + (string)GetLiteral(8392);
                }
                f = f + BuildCombinedId();
            }
            if (useFourth)
            {
                if (f.Length > 0)
                {
                    f = f + (string)GetLiteral(8392);
                }
                f = f + GetCachedValue();
            }
            return f;
        }

        internal static string BuildStorageKey(bool useFirst, bool useSecond, bool useThird, bool useFourth)
        {
            string f;
            f = "";
            if (useFirst)
            {
                // Uses the same join rule, and its second and third parts come from the same calls
                // as in BuildSearchKey. Its first part comes from ReadClassProperties and its last
                // from FetchSixthValue.
                f = ReadClassProperties();
            }
            if (useSecond)
            {
                if (f.Length > 0)
                {
                    f = f + (string)GetLiteral(8392);
                }
                f = f + (string)FetchFifthValue();
            }
            if (useThird)
            {
                if (f.Length > 0)
                {
                    f = f + (string)GetLiteral(8392);
                }
                f = f + BuildCombinedId();
            }
            if (useFourth)
            {
                if (f.Length > 0)
                {
                    f = f + Localization.StringTable.GetString(8392);
                }
                f = f + (string)FetchSixthValue();
            }
            return f;
        }
    }
}
