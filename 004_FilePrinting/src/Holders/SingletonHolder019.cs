// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Text;

internal static class SingletonHolder019
{
    internal const int Instance01 = 1;

    /// <summary>The encoding the machine values are hashed in (the one Holder131 gives the 002 copy).</summary>
    internal static Encoding Invoke(int slot) => Encoding.UTF8;
}
