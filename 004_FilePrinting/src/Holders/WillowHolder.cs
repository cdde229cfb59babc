// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
internal static class WillowHolder
{
    internal const int Instance = 0;

    internal static string Invoke(Entities.Configuration.FinishesConfig finishes, string finishName, int sheets, int slot) => finishes.GetSuggestedFinishSize(finishName, sheets);
}
