/*
 * Marshals progress updates, an error mark, a yes/no warning and the final close onto the WPF UI
 * thread, and applies each one to every open ProgressWindow. Each public entry point runs directly
 * when already on the dispatcher thread and otherwise uses the synchronous Invoke. When there is
 * no application object, it does nothing.
 */
using System.Windows;
using System.Windows.Threading;
using VALMEBEX.FhirDataExporter;
using ExporterMessageBox = FM.DataExporter.ExporterMessageBox;

namespace FM.FhirDataExporter.ExportLogic
{
    public static class ReportProgress
    {

        private static readonly object padLock = new object();

        public static void Report(string status)
        {
            // The lock, taken in the work that runs on the UI thread, serialises callers, so a
            // status update cannot interleave with a warning dialog or the close; no thread holds
            // it while it waits for the dispatcher.
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher?.CheckAccess() == true)
            {
                ChangeStatus(status);
            }
            else
            {
                dispatcher?.Invoke(() => ChangeStatus(status));
            }
        }

        public static void ReportError()
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher?.CheckAccess() == true)
            {
                ErrorOccured();
            }
            else
            {
                dispatcher?.Invoke(() => ErrorOccured());
            }
        }

        /// <summary>
        /// Returns false, the same as the second button, when there is no application dispatcher or
        /// no progress window to show the dialog on.
        /// </summary>
        public static bool WarnMidExport(string title, string message, string trueButtonText, string falseButtonText)
        {
            var ret = false;
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher?.CheckAccess() == true)
            {
                ret = ShowWarning(title, message, trueButtonText, falseButtonText);
            }
            else
            {
                // Invoke is synchronous, so ret is assigned before the value is returned.
                dispatcher?.Invoke(() => ret = ShowWarning(title, message, trueButtonText, falseButtonText));
            }
            return ret;
        }

        /// <summary>
        /// Reads Application.Current.Windows, so it must run on the UI thread; WarnMidExport
        /// arranges that. One dialog is shown per progress window, and with several windows the
        /// last answer wins. A dialog closed without a choice counts as false.
        /// </summary>
        public static bool ShowWarning(string title, string message, string trueButtonText, string falseButtonText)
        {
            var ret = false;
            lock (padLock)
            {
                var windows = Application.Current.Windows;
                foreach (var w in windows)
                {
                    if (w is ProgressWindow progressWindow)
                    {
                        var exporterMessageBox = new ExporterMessageBox(title, message, trueButtonText, falseButtonText);
                        exporterMessageBox.Owner = progressWindow;
                        ret = exporterMessageBox.ShowDialog() ?? false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// success becomes the DialogResult of each progress window before that window is closed.
        /// </summary>
        public static void Close(bool success)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher?.CheckAccess() == true)
            {
                CloseProgressWindow(success);
            }
            else
            {
                dispatcher?.Invoke(() => CloseProgressWindow(success));
            }
        }

        private static void ChangeStatus(string status)
        {
            lock (padLock)
            {
                var windows = Application.Current.Windows;
                foreach (var w in windows)
                {
                    if (w is ProgressWindow progressWindow)
                    {
                        progressWindow.ReportProgress(status);
                    }
                }
            }
        }

        private static void ErrorOccured()
        {
            lock (padLock)
            {
                var windows = Application.Current.Windows;
                foreach (var w in windows)
                {
                    if (w is ProgressWindow progressWindow)
                    {
                        progressWindow.ReportError();
                    }
                }
            }
        }
        private static void CloseProgressWindow(bool sucesss)
        {
            lock (padLock)
            {
                var windows = Application.Current.Windows;
                foreach (var w in windows)
                {
                    if (w is ProgressWindow progressWindow)
                    {
                        progressWindow.DialogResult = sucesss;
                        progressWindow.Close();
                    }
                }
            }
        }


    }

}
