// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System.Reflection;

internal static class SingletonHolder046
{
    internal const int Instance01 = 1, Instance02 = 2, Instance03 = 3;

    /// <summary>This program's assembly (Instance01, Instance03) or the one that called into it (Instance02).</summary>
    internal static Assembly ryXGpoxEI(int slot) => slot != Instance02 ? Assembly.GetExecutingAssembly() : Assembly.GetCallingAssembly();

    internal static Assembly Invoke(int slot) => ryXGpoxEI(slot);
}
