/*
 * Startup builds the service locator through the bootstrapper, then routes unhandled exceptions:
 * UI-thread ones go to the exception manager, while app-domain ones are appended to a crash log in
 * the temp folder. If bootstrapping throws, the constructor writes the error to that same log and
 * does not rethrow, so the app continues with unset fields.
 */
using System;
using System.IO;
using System.Windows.Threading;
using System.Runtime.ExceptionServices;
using FM.Common.Framework;
using FM.DataExporter.Framework;

namespace FM.DataExporter
{
    public partial class App
    {
        private const string CrashLogFileName = "Forskrivningsmodul Data Export Crash.log";
        private readonly IServiceLocator locator;
        private readonly IUnhandledExceptionManager unhandledExceptionManager;
        private readonly IClock clock;

        public App()
        {
            try
            {
                locator = DataExporterBootstrapper.Bootstrap();
                clock = locator.Get<IClock>();
                unhandledExceptionManager = locator.Get<IUnhandledExceptionManager>();
                DispatcherUnhandledException += (obj, arg) => unhandledExceptionManager.ProcessApplicationDispatcherUnhandledException(obj, arg);
                // This subscription runs only after clock is assigned, so the handler can rely on
                // clock being set.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
            }
            catch (Exception exception)
            {
                // Opened in append mode. DateTime.Now is used because the clock may not exist when
                // construction fails.
                using (var sw = new StreamWriter(Path.Combine(Path.GetTempPath(), CrashLogFileName), true))
                {
                    sw.WriteLine(" ERROR in App constructor:");
                    sw.WriteLine(string.Format("{0}: {1}", DateTime.Now, exception.ToString()));
                    sw.WriteLine();
                    sw.Flush();
                }
            }
        }

        /// <summary>
        /// Lets this handler also receive corrupted-state exceptions on .NET Framework.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            using (var sw = new StreamWriter(Path.Combine(Path.GetTempPath(), CrashLogFileName), true))
            {
                sw.WriteLine(clock.Now.ToShortTimeString() + " ERROR: Unhandled exception in application domain:");
                sw.WriteLine(e.ExceptionObject.ToString());
                sw.WriteLine();
                sw.Flush();
            }
        }
    }
}
