// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Xml;

internal static class InstanceRegistry
{
    internal const int Temporary = 0;

    internal static string rcjsHlZec(XmlReader reader, int slot) => reader.ReadString();
}
