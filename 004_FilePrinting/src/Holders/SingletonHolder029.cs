// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder029
{
    internal const int Instance01 = 1;

    internal static System.Reflection.Assembly Invoke(string name, int slot) => System.Reflection.Assembly.Load(name);
}
