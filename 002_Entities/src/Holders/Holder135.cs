// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

internal static class Holder135
{
    internal static readonly int InstanceA = 0;
    internal static readonly int InstanceB = 1;
    internal static readonly int InstanceC = 2;
    internal static readonly int InstanceD = 3;
    internal static readonly int InstanceJ = 4;

    /// <summary>InstanceA: Dispose; InstanceB: Close a stream; InstanceC: flush a crypto stream's final block;
    /// InstanceD: read an XML reader's end element; InstanceJ: clear a dictionary.</summary>
    internal static void dtwh8Fb7o(object target, int slot)
    {
        if (slot == InstanceA) ((IDisposable)target).Dispose();
        else if (slot == InstanceB) ((Stream)target).Close();
        else if (slot == InstanceC) ((CryptoStream)target).FlushFinalBlock();
        else if (slot == InstanceD) ((XmlReader)target).ReadEndElement();
        else ((IDictionary)target).Clear();
    }
}
