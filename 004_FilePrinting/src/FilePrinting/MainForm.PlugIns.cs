/*
 * Builds the plug-in menus and applies what the plug-in commands return to the file list.
 * BuildPluginMenu loads the commands once, splits them into update, add and replace groups, and
 * gives each non-empty group its own top-level menu item and builder. The builders link menu items
 * to OnCommandUpdated, OnCommandAdded or OnCommandReplaced. Each handler runs its command against
 * extractFolder and shows an error dialog if the command fails. On success it passes the new file
 * order to ShowPluginResult, which redraws the list, totals and preview in that order.
 */
using Entities;
using PluginBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        private void BuildPluginMenu()
        {
            // Commands are loaded from the "plugins" folder each time this runs, so calling it
            // twice would add a second set of top-level items.
            List<ICommand> allCommands = PluginBase.Loader.GetPlugins<ICommand>("plugins");

            // With no commands the whole menu strip is disabled, not just the plug-in items.
            if (allCommands == null || allCommands.Count() == 0)
            {
                menuStrip.Enabled = false;
                return;
            }

            // A group's top-level item is added only when at least one command matches its
            // predicate, so empty groups leave no empty menus.
            List<ICommand> updateCommands = allCommands.Where(DelegateCache.Instance.IsUpdateCommand).ToList();
            if (updateCommands != null && updateCommands.Count() > 0)
            {
                CommandMenuBuilder updateBuilder = new CommandMenuBuilder();
                updateBuilder.owner = this;
                updateBuilder.menuItem = new ToolStripMenuItem((string)GetResourceByIndex(4356));
                menuStrip.Items.Add(updateBuilder.menuItem);

                // Two commands in a group with the same name trigger a warning, but both are still
                // added to the menu.
                bool duplicateUpdateNames = updateCommands.Select(DelegateCache.Instance.GetUpdateCommandName).Distinct().Count() != updateCommands.Count();
                if (duplicateUpdateNames)
                {
                    MessageBox.Show("No Plugins", "Report This", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                updateCommands.ForEach(updateBuilder.AddUpdateMenuItem);
            }

            List<ICommand> addCommands = allCommands.Where(DelegateCache.Instance.IsAddCommand).ToList();
            if (addCommands != null && addCommands.Count() > 0)
            {
                AddMenuBuilder addBuilder = new AddMenuBuilder();
                addBuilder.owner = this;
                addBuilder.menuItem = new ToolStripMenuItem((string)GetResourceByIndex(4534));
                menuStrip.Items.Add(addBuilder.menuItem);

                bool duplicateAddNames = addCommands.Select(DelegateCache.Instance.GetAddCommandName).Distinct().Count() != addCommands.Count();
                if (duplicateAddNames)
                {
                    MessageBox.Show("No Plugins", "Report This", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                addCommands.ForEach(addBuilder.AddMenuItem);
            }

            List<ICommand> replaceCommands = allCommands.Where(DelegateCache.Instance.IsReplaceCommand).ToList();
            if (replaceCommands != null && replaceCommands.Count() > 0)
            {
                DisabledMenuContext replaceBuilder = new DisabledMenuContext();
                replaceBuilder.owner = this;
                replaceBuilder.menuItem = new ToolStripMenuItem((string)GetResourceByIndex(4550));
                menuStrip.Items.Add(replaceBuilder.menuItem);

                bool duplicateReplaceNames = replaceCommands.Select(DelegateCache.Instance.GetMenuName).Distinct().Count() != replaceCommands.Count();
                if (duplicateReplaceNames)
                {
                    MessageBox.Show("No Plugins", "Report This", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                replaceCommands.ForEach(replaceBuilder.BuildReplaceMenu);
            }
        }

        private void OnCommandReplaced(object sender, EventArgs e, PluginBase.ICommandReplace action)
        {
            List<FileEn> selected = GetSelectedObjects(fileListView).Cast<FileEn>().ToList();
            List<FileEn> made = action.Execute(selected, (string)extractFolder);
            if (made == null)
            {
                CustomMessageBox.ShowDialog(action.Error, "Error", MessageBoxButtons.OK);
                return;
            }
            List<FileEn> files = fileListView.Objects.Cast<FileEn>().ToList();
            // The insertion point is the position of the first item in the selection list. For
            // files [a,b,c,d] with selection [c,b], index is 2. Removing b and c leaves [a,d], and
            // the new files go in at 2, after d. With nothing selected, they go at the end.
            int index = selected.Count == 0 ? files.Count : files.IndexOf(selected[0]);
            files.RemoveAll(selected.Contains);
            // Math.Min keeps the index in range, because removing the selection can shorten the
            // list below the saved index.
            files.InsertRange(Math.Min(index, files.Count), made);
            ShowPluginResult(files);
        }
        public void OnCommandUpdated(object sender, EventArgs e, PluginBase.ICommandUpdate action)
        {
            List<FileEn> selected = GetSelectedObjects(fileListView).Cast<FileEn>().ToList();
            if (!action.Execute(ref selected, (string)extractFolder))
            {
                CustomMessageBox.ShowDialog(action.Error, "Error", MessageBoxButtons.OK);
                return;
            }
            // After success the list view's current objects are redrawn in their existing order.
            ShowPluginResult(fileListView.Objects.Cast<FileEn>().ToList());
        }
        public void OnCommandAdded(object sender, EventArgs e, PluginBase.ICommandAdd action)
        {
            FileEn made = action.Execute((string)extractFolder);
            if (made == null)
            {
                CustomMessageBox.ShowDialog(action.Error, "Error", MessageBoxButtons.OK);
                return;
            }
            // An added file always goes at the end of the list.
            ShowPluginResult(fileListView.Objects.Cast<FileEn>().Concat(new[] { made }).ToList());
        }

        /// <summary>Shows the list as a plug-in left it, with its totals and the selected file's pages.</summary>
        private void ShowPluginResult(List<FileEn> files)
        {
            fileListView.SetObjects(files);
            BuildSummary();
            ShowSelectedPdf();
        }

        private void SetFullScreen(bool fullScreen)
        {
            if (fullScreen)
            {
                // The window leaves the maximized state first, because WinForms does not apply a
                // Bounds change to a maximized window.
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.None;
                // The full screen bounds are used, not the working area, so the window covers the
                // taskbar.
                Bounds = Screen.FromHandle(Handle).Bounds;
                return;
            }

            FormBorderStyle = FormBorderStyle.Sizable;
            Rectangle workingArea = Screen.FromHandle(Handle).WorkingArea;
            // Limiting the maximized size to the working area keeps the taskbar visible when the
            // sizable window maximizes.
            MaximizedBounds = new Rectangle(0, 0, workingArea.Width, workingArea.Height);
            WindowState = FormWindowState.Maximized;
        }
    }
}
