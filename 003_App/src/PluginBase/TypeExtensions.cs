using System;

namespace PluginBase
{
    public static class TypeExtensions
    {
        /// <summary>True when the type implements the interface (or is it).</summary>
        public static bool ImplementsInterface(this Type type, Type interfaceType)
        {
            return interfaceType.IsAssignableFrom(type);
        }
    }
}
