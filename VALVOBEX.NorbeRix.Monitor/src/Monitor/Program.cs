/*
 * Starts the monitor application: log4net is configured and its file appenders are redirected to
 * the shared application data folder, and environment variables and the Path are set so that
 * bundled native binaries under the executable's folder can be found. A single-instance check then
 * decides whether to run MainForm. Unhandled exceptions from any thread are routed to the UI
 * thread through _MainForm, logged as fatal and shown in a ThreadExceptionDialog that lets the
 * user continue or end the process.
 */
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.NorbeRix.Monitor.Forms;
using log4net;
using log4net.Appender;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Monitor
{
    static class Program
    {
        /// <summary>
        /// Set before the unhandled-exception handler is attached, because PublishOnMainThread uses
        /// it to reach the UI thread.
        /// </summary>
        private static MainForm _MainForm;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ConfigureLog4Net();

            ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
            var repository = log.Logger.Repository;
            // Every FileAppender from Log4Net.config is pointed at Log\LogFile.txt under
            // CommonAppDataPath, and ActivateOptions makes the appender reopen at the new path.
            foreach (var appender in repository.GetAppenders())
            {
                if (appender is FileAppender)
                {
                    var fileAppender = appender as FileAppender;
                    fileAppender.File = Path.Combine(Application.CommonAppDataPath, @"Log\LogFile.txt");
                    fileAppender.ActivateOptions();
                }
            }

            var executingAssembly = Assembly.GetExecutingAssembly();
            var rootDir = Path.GetDirectoryName(executingAssembly.Location);
            Environment.SetEnvironmentVariable("PT1000_ROOT", rootDir);
            Environment.SetEnvironmentVariable("GENICAM_ROOT", Path.Combine(rootDir, @"Binaries\GenICam"));

            // Binaries and the GenICam Win32_i86 bin folder are prepended, so they are searched
            // before any existing Path entries; this runs before MainForm is created.
            string envPath = Environment.GetEnvironmentVariable("Path");
            var paths = Path.Combine(rootDir, "Binaries");
            var paths2 = Path.Combine(rootDir, @"Binaries\GenICam\bin\Win32_i86");
            string newEnvPath = String.Format("{0};{1};{2}", paths, paths2, envPath);
            Environment.SetEnvironmentVariable("Path", newEnvPath);

            // Only the first process holding this name runs the form; a later one just calls
            // RaiseOtherProcess and exits.
            using (var instance = new SingleProgramInstance("VALVOBEX.Monitor"))
            {
                if (instance.IsSingleInstance)
                {
                    try
                    {
                        log.Info("Application started");
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        _MainForm = new MainForm();
                        AppDomain.CurrentDomain.UnhandledException += AppDomain_UnhandledException;
                        Application.Run(_MainForm);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Application failed", ex);
                    }
                    finally
                    {
                        log.Info("Application closed");
                    }
                }
                else
                    instance.RaiseOtherProcess();
            }
        }

        private static void ConfigureLog4Net()
        {
            // The relative file name is resolved against the current working directory.
            log4net.Config.XmlConfigurator.Configure(new FileInfo("Log4Net.config"));
        }

        private static void AppDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            // Thrown objects that are not an Exception are ignored.
            if (exception == null)
                return;
            PublishOnMainThread(exception);
        }

        private delegate void ExceptionDelegate(Exception x);

        private static void PublishOnMainThread(Exception exception)
        {
            // Invoke is synchronous, so the throwing thread waits until the dialog is closed.
            if (_MainForm.InvokeRequired)
            {
                _MainForm.Invoke(new ExceptionDelegate(HandleException), new object[] { exception });
                return;
            }

            HandleException(exception);
        }

        private static void HandleException(Exception exception)
        {
            // In a non-interactive session nothing is logged or shown here.
            if (SystemInformation.UserInteractive)
            {
                ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
                if (log != null)
                {
                    log.Fatal("Unhandled exception thrown", exception);
                    log.Info("Terminating application");
                }

                using (var dialog = new ThreadExceptionDialog(exception))
                {
                    DialogResult result = dialog.ShowDialog();
                    // Cancel lets the application keep running; any other result exits the message
                    // loop and then the process with code 0.
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                Application.Exit();
                Environment.Exit(0);
            }
        }
    }
}
