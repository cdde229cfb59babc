// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class LoggerHolder
{
    internal const int Logger = 0;

    internal static int Invoke(ref System.TimeSpan span, int slot) => span.Days;
}
