using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FilePrinting.Tests
{
    internal static class Forms
    {
        /// <summary>Reads a form's private control, as the form's own handlers use it.</summary>
        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Runs the action, closing every message box it opens (they are modal), and gives the
        /// number of boxes that were shown.
        /// </summary>
        internal static int CountMessageBoxes(Action action)
        {
            int shown = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown++;
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return shown;
        }
    }
}
