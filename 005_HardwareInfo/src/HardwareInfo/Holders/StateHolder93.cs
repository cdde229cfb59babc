// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Text;

internal static class StateHolder93
{
    internal const int Tertiary = 3;

    internal static Encoding Invoke(int slot) => Encoding.UTF8;
}
