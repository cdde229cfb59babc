// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Xml;

internal static class Holder138
{
    internal static readonly int Instance = 0;

    internal static XmlNodeType dtwh8Fb7o(XmlReader reader, int slot) => reader.MoveToContent();
}
