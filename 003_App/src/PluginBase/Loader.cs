using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PluginBase
{
    /// <summary>
    /// Finds the plug-ins: the program's own commands and those of the assemblies in a folder.
    /// </summary>
    public static class Loader
    {
        /// <summary>
        /// One instance of every concrete class with a parameterless constructor that is a T, in
        /// this program and in the folder's *.dll files (relative to the program's folder). An
        /// assembly that cannot be loaded is skipped.
        /// </summary>
        public static List<T> GetPlugins<T>(string folder)
        {
            List<Assembly> assemblies = new List<Assembly> { typeof(Loader).Assembly };
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            if (Directory.Exists(path))
                foreach (string file in Directory.GetFiles(path, "*.dll"))
                {
                    try
                    {
                        assemblies.Add(Assembly.LoadFrom(file));
                    }
                    catch (BadImageFormatException)
                    {
                    }
                }
            return assemblies.Distinct()
                .SelectMany(a => a.GetTypes())
                .Where(t => t.IsClass && !t.IsAbstract && t.ImplementsInterface(typeof(T)) && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (T)Activator.CreateInstance(t))
                .ToList();
        }
    }
}
