using System.Reflection;

namespace FilePrinting.Tests
{
    /// <summary>Reads a form's private control, as the form's own handlers use it.</summary>
    internal static class Forms
    {
        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }
}
