// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Security.Cryptography;

internal static class Holder87
{
    internal static readonly int InstanceA = 0;

    internal static ICryptoTransform dtwh8Fb7o(SymmetricAlgorithm algorithm, byte[] iv, byte[] key, int slot) => algorithm.CreateDecryptor(key, iv);
}
