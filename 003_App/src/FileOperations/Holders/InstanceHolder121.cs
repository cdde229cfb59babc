// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Reflection;
using System.Runtime.CompilerServices;

internal static class InstanceHolder121
{
    internal const int Instance1 = 1;
    internal const int Instance2 = 2;

    /// <summary>Slot 1: the assembly of the method that calls this one; slot 2: this code's assembly.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Assembly Invoke(int slot) => slot == Instance1 ? Assembly.GetCallingAssembly() : Assembly.GetExecutingAssembly();
}
