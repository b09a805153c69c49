/*
 * Lets export code on any thread update the WPF progress window. Each public entry point gets the
 * application's dispatcher and runs the work directly when already on that dispatcher's thread.
 * Otherwise it calls Invoke, which blocks the caller until the UI thread has run the work. The UI
 * work acts on every open ProgressWindow, so with none open nothing changes. WarnMidExport shows a
 * modal box owned by the progress window and returns the user's answer to the calling thread.
 */
using System.Windows;
using System.Windows.Threading;

namespace FM.DataExporter.ExportLogic
{
    /// <summary>
    /// Every call is a no-op when there is no WPF Application or dispatcher. The lock, taken in the
    /// work that runs on the UI thread, lets only one status change run at a time; no thread holds
    /// it while it waits for the dispatcher.
    /// </summary>
    public static class ReportProgress
    {
        private static readonly object padLock = new object();

        public static void Report(string status)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                // Dispatcher.CurrentDispatcher is the calling thread's dispatcher, so equality
                // means the caller is already on the UI thread.
                if (dispatcher == Dispatcher.CurrentDispatcher)
                {
                    ChangeStatus(status);
                }
                else
                {
                    dispatcher.Invoke(() => ChangeStatus(status));
                }
            }
        }

        public static void ReportError()
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                if (dispatcher == Dispatcher.CurrentDispatcher)
                {
                    ErrorOccured();
                }
                else
                {
                    dispatcher.Invoke(() => ErrorOccured());
                }
            }
        }

        public static bool WarnMidExport(string title, string message, string trueButtonText, string falseButtonText)
        {
            var ret = false;

            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                if (dispatcher == Dispatcher.CurrentDispatcher)
                {
                    ret = ShowWarning(title, message, trueButtonText, falseButtonText);
                }
                else
                {
                    // The lambda assigns the captured ret, and because Invoke is synchronous the
                    // value is set before it is returned below.
                    dispatcher.Invoke(() => ret = ShowWarning(title, message, trueButtonText, falseButtonText));
                }
            }

            // False when there is no dispatcher, no progress window, or the dialog closed without
            // a result.
            return ret;
        }

        /// <summary>
        /// It is public but reads Application.Current.Windows directly, so it must run on the UI
        /// thread of a running Application; WarnMidExport is the entry point that arranges this.
        /// </summary>
        public static bool ShowWarning(string title, string message, string trueButtonText, string falseButtonText)
        {
            var ret = false;

            lock (padLock)
            {
                foreach (Window window in Application.Current.Windows)
                {
                    if (window is ProgressWindow)
                    {
                        var progressWindow = (window as ProgressWindow);
                        var exporterMessageBox = new ExporterMessageBox(title, message, trueButtonText, falseButtonText)
                        {
                            Owner = progressWindow
                        };
                        // With several ProgressWindows the user is asked once per window and only
                        // the last answer is kept; a null dialog result counts as false.
                        ret = exporterMessageBox.ShowDialog() ?? false;
                    }
                }
            }

            return ret;
        }

        public static void Close(bool success)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                if (dispatcher == Dispatcher.CurrentDispatcher)
                {
                    CloseProgressWindow(success);
                }
                else
                {
                    dispatcher.Invoke(() => CloseProgressWindow(success));
                }
            }
        }

        private static void ChangeStatus(string status)
        {
            lock (padLock)
            {
                foreach (Window window in Application.Current.Windows)
                {
                    if (window is ProgressWindow)
                    {
                        (window as ProgressWindow).ReportProgress(status);
                    }
                }
            }
        }

        private static void ErrorOccured()
        {
            lock (padLock)
            {
                foreach (Window window in Application.Current.Windows)
                {
                    if (window is ProgressWindow)
                    {
                        (window as ProgressWindow).ReportError();
                    }
                }
            }
        }

        /// <summary>
        /// WPF only allows setting DialogResult on a window opened with ShowDialog, so this depends
        /// on the progress window having been shown modally.
        /// </summary>
        private static void CloseProgressWindow(bool sucesss)
        {
            lock (padLock)
            {
                foreach (Window window in Application.Current.Windows)
                {
                    if (window is ProgressWindow)
                    {
                        (window as ProgressWindow).DialogResult = sucesss;
                        (window as ProgressWindow).Close();
                    }
                }
            }
        }
    }
}
