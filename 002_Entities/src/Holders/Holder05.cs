// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Text;

internal static class Holder05
{
    internal static readonly int Instance = 0;

    internal static byte[] dtwh8Fb7o(Encoding encoding, string text, int slot) => encoding.GetBytes(text);
}
