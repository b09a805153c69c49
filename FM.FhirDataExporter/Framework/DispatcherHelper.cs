/*
 * Runs callbacks on the WPF application's UI thread. If the caller is already on that thread, the
 * callback runs directly; otherwise it goes through the dispatcher, either queued or waited on.
 * When there is no current Application, both methods return without running the action.
 */
namespace FM.FhirDataExporter.Framework
{
    using System;
    using System.Windows;

    using StructureMap;

    /// <summary>
    /// Helper class for running actions on the UI thread
    /// </summary>
    public static class DispatcherHelper
    {
        private static readonly BackgroundWorkStatistics BackgroundWorkStatistics =
            ObjectFactory.TryGetInstance<IBackgroundWorkStatistics>() as BackgroundWorkStatistics;

        private static readonly IUnhandledExceptionManager UnhandledExceptionManager =
            ObjectFactory.TryGetInstance<IUnhandledExceptionManager>();


        /// <summary>
        /// Executes given action on UI thread or directly if already on UI thread
        /// </summary>
        /// <param name="action">action to run</param>
        public static void ExecuteOnUiThread(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;

            if (dispatcher != null)
            {
                // Dispatcher.CurrentDispatcher gives the calling thread's dispatcher, creating one
                // if the thread has none, so equality means the caller is already on the UI
                // thread.
                if (dispatcher == System.Windows.Threading.Dispatcher.CurrentDispatcher)
                {
                    action.Invoke();
                }
                else
                {
                    // BeginInvoke returns at once and the action runs later, so the caller cannot
                    // count on its effects having happened when this method returns.
                    dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, action);
                }
            }
        }

        public static void ExecuteSyncOnUiThread(Action run)
        {
            var dispatcher = Application.Current?.Dispatcher;

            if (dispatcher != null)
            {
                if (dispatcher == System.Windows.Threading.Dispatcher.CurrentDispatcher)
                {
                    run.Invoke();
                }
                else
                {
                    // Invoke blocks the caller until the action has finished on the UI thread. If
                    // the UI thread is itself waiting on this caller, the two threads wait on each
                    // other forever.
                    dispatcher.Invoke(run);
                }
            }
        }
    }
}
