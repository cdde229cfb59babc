// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder094
{
    internal const int Instance01 = 1;

    internal static string Invoke(string text, string oldValue, string newValue, int slot) => StringReplacer.Invoke(text, oldValue, newValue, slot);
}
