// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class GorseHolder
{
    internal const int Instance = 0;

    internal static System.Type Invoke(System.Reflection.Assembly assembly, string name, int slot) => assembly.GetType(name);
}
