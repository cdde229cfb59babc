// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Reflection;

internal static class InstanceHolder070
{
    internal const int Instance1 = 1;

    internal static byte[] Invoke(AssemblyName name, int slot) => name.GetPublicKeyToken();
}
