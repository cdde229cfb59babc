// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Security.Cryptography;

internal static class Holder55
{
    internal static readonly int Instance = 0;

    internal static void dtwh8Fb7o(SymmetricAlgorithm algorithm, CipherMode mode, int slot) => algorithm.Mode = mode;
}
