/*
 * The form's partial code sends files through reflected, resource-named static methods and queues
 * lists of files for that work. InvokePluginMethod looks up a type, asks one method about the
 * source file and, if it returns true, prompts for text until a second method accepts the bytes
 * made from it. It then calls a third method with source, target, flag and those bytes, and copies
 * file dates. ProcessFileList filters and sorts names, then either runs a PrintJob on a
 * BackgroundWorker with a progress control or queues each name directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using Common;
using Entities;
using MiriVio.Controls;
using System.Reflection;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace FilePrinting

{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        private void InvokePluginMethod(string sourceFile, string targetFile, bool flag)
        {
            // Stays null unless the prompt path runs, so the final call receives null for files
            // that need no input.
            byte[] password = null;
            string assemblyName;
            string typeName;
            System.Reflection.Assembly assembly;
            Type type;
            object[] arguments;
            object result;
            bool needsPassword;
            InputDialogs.InputDialog dialog;
            bool accepted;
            bool confirmed;
            bool isValid;
            bool cancelled;
            bool retry;

            string methodName;
            // The assembly, type and method names all come from string tables by index, so editing
            // those entries changes what gets invoked.
            assemblyName = Localization.StringTable.GetString(6790);
            typeName = (string)GetResourceByIndex(6812);
            assembly = SingletonHolder029.Invoke(assemblyName, SingletonHolder029.Instance01);
            type = GorseHolder.Invoke(assembly, typeName, GorseHolder.Instance);
            methodName = (string)GetResourceByIndex(6854);
            arguments = new System.Object[] { sourceFile };
            // Only static non-public methods match these flags, and the result is cast to bool, so
            // the target must return bool or the cast throws.
            result = MemberInvoker.Invoke(type, methodName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod, null, type, arguments, MemberInvoker.Instance);
            needsPassword = (bool)result;
            if (needsPassword)
            {
                // A single dialog instance is reused across every retry.
                dialog = new InputDialogs.InputDialog(sourceFile);
                accepted = false;
                retry = !accepted;
                while (retry)
                {
                    // Any result other than OK returns at once, so neither the final call nor
                    // ApplyFileDates runs.
                    confirmed = HollowHolder.Invoke(dialog, HollowHolder.Primary) == System.Windows.Forms.DialogResult.OK;
                    if (!confirmed)
                    {
                        return;
                    }
                    // Each attempt overwrites the bytes, so only the last accepted entry reaches
                    // the final call.
                    password = SingletonHolder102.Invoke(VaultHolder.Invoke(1252, VaultHolder.Instance), dialog.EnteredText, SingletonHolder102.Instance);
                    methodName = (string)GetResourceByIndex(6902);
                    arguments = new System.Object[] { sourceFile, password };
                    result = MemberInvoker.Invoke(type, methodName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod, null, type, arguments, MemberInvoker.Instance);
                    isValid = (bool)result;
                    if (isValid)
                    {
                        accepted = true;
                    }
                    else
                    {
                        // Choosing OK on this message loops back to the dialog, and Cancel
                        // abandons the file.
                        cancelled = SingletonHolder067.Invoke((string)GetResourceByIndex(6946), "", System.Windows.Forms.MessageBoxButtons.OKCancel, SingletonHolder067.Instance) == System.Windows.Forms.DialogResult.Cancel;
                        if (cancelled)
                        {
                            return;
                        }
                    }
                    retry = !accepted;
                }
            }
            methodName = (string)GetResourceByIndex(7032);
            arguments = new System.Object[] { sourceFile, targetFile, flag, password };
            // The return value is ignored. If any reflected call throws, the exception leaves this
            // method before dates are applied.
            MemberInvoker.Invoke(type, methodName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod, null, type, arguments, MemberInvoker.Instance);
            // Runs only after the third method returns normally.
            ApplyFileDates(sourceFile, targetFile);
        }


        #region Private Methods
        /// <summary>
        /// With useWorker false, every name is queued synchronously on the caller's thread and no
        /// progress control is shown.
        /// </summary>
        void ProcessFileList(List<string> files, bool useWorker = true)
        {
            var queue = new FileNameQueue();
            queue.Form = this;
            queue.FileNames = files;
            // Names matching HasLinkRegex are always removed. The yes/no question only decides
            // whether they are written to the log first.
            var excluded = queue.FileNames.Where(DelegateCache.Instance.HasLinkRegex).ToList();
            if (excluded.Count > 0)
                if (ShowMessage(Localization.StringTable.GetString(7054), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    excluded.ForEach(DelegateCache.Instance.WriteLogLine);
            // Except also drops duplicate names from the remaining list.
            queue.FileNames = queue.FileNames.Except(excluded).ToList();
            // If nothing is left after filtering, the method returns before touching any controls.
            if (!(queue.FileNames.Count > 0)) return;
            // Sorting happens in place before either branch, so both paths process names in
            // NaturalFilesComparer order.
            queue.FileNames.Sort(new NaturalFilesComparer());

            if (useWorker)
            {
                var job = new PrintJob();
                job.Queue = queue;
                UpdateControlStates();
                job.Progress = new MiriVio.Controls.ucProgress();
                YonderHolder.Invoke(Controls, job.Progress, YonderHolder.Primary);
                SingletonHolder061.Invoke(SingletonHolder061.Instance01);
                // The maximum is set to the file count and the value reset to 0. For example, 5
                // files give a 0 to 5 range.
                ControlPropertySetter.Invoke(job.Progress.ProgressIndicator, job.Queue.FileNames.Count, ControlPropertySetter.MaximumSetter);
                ControlPropertySetter.Invoke(job.Progress.ProgressIndicator, 0, ControlPropertySetter.ValueSetter);
                job.Progress.StartProgress();
                job.Worker = new System.ComponentModel.BackgroundWorker();
                ControlPropertyHelper.SetVisible(job.Worker, true, ControlPropertyHelper.Setter);
                // DoWork, ProgressChanged and RunWorkerCompleted are routed to the job, so the
                // work and progress updates are handled in PrintJob, which holds the queue,
                // progress control and worker.
                QueueHolder.Invoke(job.Worker, new System.ComponentModel.DoWorkEventHandler(job.DoWork), QueueHolder.Queue);
                JarrahHolder.Invoke(job.Worker, new System.ComponentModel.ProgressChangedEventHandler(job.OnProgressChanged), JarrahHolder.Instance);
                CompletedEventHolder.Invoke(job.Worker, new System.ComponentModel.RunWorkerCompletedEventHandler(job.OnRunWorkerCompleted), CompletedEventHolder.Instance);
                SingletonHolder013.Invoke(job.Worker, SingletonHolder013.Instance12);
            }
            else
            {
                // Each sorted name is passed to QueueFileName in turn.
                queue.FileNames.ForEach(queue.QueueFileName);
            }

        }

        /// <summary>
        /// Returns the same list instance unchanged, with no filtering.
        /// </summary>
        List<FileEn> KeepFiles(List<FileEn> files)
        {
            return files;
        }
        #endregion
    }
}
