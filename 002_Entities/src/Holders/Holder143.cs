// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot only names the call site's kind.
using System;

internal static class Holder143
{
    internal static readonly int Instance = 0;

    internal static Type dtwh8Fb7o(RuntimeTypeHandle handle, int slot) => Type.GetTypeFromHandle(handle);

    internal static Type Invoke(RuntimeTypeHandle handle, int slot) => dtwh8Fb7o(handle, slot);
}
