// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class SingletonHolder026
{
    internal const int Instance01 = 1, Instance02 = 2;

    /// <summary>Instance01: the character is a control character; Instance02: it is a digit.</summary>
    internal static bool Invoke(char value, int slot) => slot == Instance01 ? char.IsControl(value) : char.IsDigit(value);
}
