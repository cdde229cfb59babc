// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Reflection;

internal static class MemberInvoker
{
    internal const int Instance = 0;

    internal static object Invoke(Type type, string name, BindingFlags flags, Binder binder, object target, object[] arguments, int slot) => type.InvokeMember(name, flags, binder, target, arguments);
}
