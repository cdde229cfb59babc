// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Text;

internal static class Holder32
{
    internal static readonly int Instance = 0;

    internal static string dtwh8Fb7o(Encoding encoding, byte[] bytes, int index, int count, int slot) => encoding.GetString(bytes, index, count);
}
