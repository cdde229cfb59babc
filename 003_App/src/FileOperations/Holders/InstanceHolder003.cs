// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Reflection;

internal static class InstanceHolder003
{
    internal const int Instance = 0;

    internal static object[] Invoke(MemberInfo member, Type attributeType, bool inherit, int slot) => member.GetCustomAttributes(attributeType, inherit);
}
