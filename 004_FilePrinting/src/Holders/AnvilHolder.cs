// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Reflection;

internal static class AnvilHolder
{
    internal const int Instance = 0;

    internal static AssemblyName ryXGpoxEI(Assembly assembly, int slot) => assembly.GetName();

    internal static AssemblyName Invoke(Assembly assembly, int slot) => ryXGpoxEI(assembly, slot);
}
