// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System.Xml;

internal static class Holder126
{
    internal static readonly int InstanceA = 0;
    internal static readonly int InstanceB = 1;
    internal static readonly int InstanceE = 2;
    internal static readonly int InstanceF = 3;
    internal static readonly int InstanceG = 4;

    /// <summary>InstanceA: the value's text; InstanceB: the text trimmed; InstanceE: the text in upper case;
    /// InstanceF: the name of an XML reader's node; InstanceG: the text of the reader's element, read past.</summary>
    internal static string dtwh8Fb7o(object value, int slot)
    {
        if (slot == InstanceA) return value.ToString();
        if (slot == InstanceB) return ((string)value).Trim();
        if (slot == InstanceE) return ((string)value).ToUpper();
        return slot == InstanceF ? ((XmlReader)value).Name : ((XmlReader)value).ReadElementString();
    }

    internal static string Invoke(object value, int slot) => dtwh8Fb7o(value, slot);
}
