// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Security.Cryptography;

internal static class Holder133
{
    internal static readonly int Instance = 0;

    internal static HashAlgorithm dtwh8Fb7o(int slot) => new SHA256Managed();
}
