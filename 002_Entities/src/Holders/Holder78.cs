// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Security.Cryptography;

internal static class Holder78
{
    internal static readonly int Cerr36cfPl = 0;

    internal static byte[] dtwh8Fb7o(HashAlgorithm algorithm, byte[] data, int slot) => algorithm.ComputeHash(data);
}
