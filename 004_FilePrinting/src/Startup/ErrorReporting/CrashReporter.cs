/*
 * Registers handlers for unhandled exceptions, validates the license, runs session initialization
 * and then the main form's message loop. Every failure, whether thrown during startup or unhandled
 * later, is shown in an error box built from two looked-up strings plus the exception message. The
 * two handlers then exit the application.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using FilePrinting;

namespace Startup.ErrorReporting
{
    [LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
    internal abstract class CrashReporter
    {
        internal static void RunApplication()
        {
            try
            {
                Application.ThreadException += OnThreadException;
                // CatchException sends UI-thread exceptions to OnThreadException rather than the
                // domain handler; this must be set before any control is created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                AppDomain.CurrentDomain.UnhandledException += OnDomainUnhandledException;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Validate throws LicenseException when no license is granted, which lands in the
                // catch below so MainForm is never shown.
                LicenseManager.Validate(typeof(CrashReporter));

                InitializeSession();
                // Display the main form
                System.Windows.Forms.Application.Run(new MainForm());
            }
            catch (Exception exception)
            {
                MessageBox.Show((string)LookupString(13384) + exception.Message, (string)LookupString(2974),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private static void OnDomainUnhandledException(object sender,
            UnhandledExceptionEventArgs e)
        {
            try
            {
                MessageBox.Show((string)LookupString(13384) + ((Exception)e.ExceptionObject).Message,
                    (string)LookupString(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Being in finally, the exit still happens if showing the message box throws.
                Application.Exit();
            }
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                MessageBox.Show((string)LookupString(13384) + e.Exception.Message,
                    (string)LookupString(2974), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Application.Exit();
            }
        }

        internal static void InitializeSession()
        {
            Bootstrapper.Initializer.k998bJqzh5uKx();
        }

        /// <summary>
        /// Callers cast the returned object to string.
        /// </summary>
        internal static object LookupString(int id)
        {
            return Localization.StringTable.hlkq7NtrdK(id);
        }

    }
}
