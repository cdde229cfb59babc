// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class JasperHolder
{
    internal const int Secondary = 2;

    internal static bool Invoke(System.Text.RegularExpressions.Regex regex, string text, int slot) => regex.IsMatch(text);
}
