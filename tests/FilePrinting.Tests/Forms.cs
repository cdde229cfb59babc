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
        internal static int CountMessageBoxes(Action action) => Answer(action, DialogResult.None);

        /// <summary>Runs the action, answering every message box it opens with the button of that answer (or closing it).</summary>
        internal static int Answer(Action action, DialogResult answer)
        {
            int shown = 0;
            WhileOpen(action, box =>
            {
                if (box.GetType().Name != "MessageBoxForm")
                    return;
                shown++;
                Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer.ToString());
                if (button != null)
                    button.PerformClick();
                else
                    box.Close();
            });
            return shown;
        }

        /// <summary>Runs the action, closing every other window it opens; gives their type names in order.</summary>
        internal static List<string> CloseDialogs(Action action)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var opened = new List<string>();
            WhileOpen(action, dialog =>
            {
                if (before.Contains(dialog) || !dialog.Visible)
                    return;
                if (dialog.GetType().Name != "MessageBoxForm")
                    opened.Add(dialog.GetType().Name);
                dialog.Close();
            });
            return opened;
        }

        internal static void WhileOpen(Action action, Action<Form> handle)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(handle);
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
        }
    }
}
