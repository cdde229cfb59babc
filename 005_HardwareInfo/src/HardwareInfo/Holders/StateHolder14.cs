// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Text;

internal static class StateHolder14
{
    internal const int Current = 0;

    internal static byte[] Invoke(Encoding encoding, string text, int slot) => encoding.GetBytes(text);
}
