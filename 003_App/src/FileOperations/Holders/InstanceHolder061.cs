// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

internal static class InstanceHolder061
{
    internal const int Instance = 0;

    internal static void Invoke(BinaryFormatter formatter, Stream stream, object graph, int slot) => formatter.Serialize(stream, graph);
}
