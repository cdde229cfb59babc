// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class AmberHolder
{
    internal const int Instance = 0;

    internal static void Invoke(string program, string arguments, int slot) => System.Diagnostics.Process.Start(program, arguments);
}
