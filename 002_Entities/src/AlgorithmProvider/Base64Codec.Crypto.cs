using System.Security.Cryptography;

namespace AlgorithmProvider
{
    /// <summary>
    /// The cryptographic helpers the licence runtime calls on its string table class.
    /// </summary>
    internal static partial class Base64Codec
    {
        /// <summary>The symmetric cipher the licence files are encrypted with.</summary>
        internal static SymmetricAlgorithm PEXoCqmS4w() => Rijndael.Create();

        internal static object CreateCipher() => PEXoCqmS4w();

        /// <summary>The MD5 digest of the data, as the licence signature check compares it.</summary>
        internal static byte[] XEDoeIU7mj(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
                return md5.ComputeHash(data);
        }
    }
}
