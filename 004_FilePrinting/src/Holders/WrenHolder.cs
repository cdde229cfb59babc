// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Threading.Tasks;

internal static class WrenHolder
{
    internal const int Instance = 0;

    internal static TaskFactory Invoke(int slot) => Task.Factory;
}
