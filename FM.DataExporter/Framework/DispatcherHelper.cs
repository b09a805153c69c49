/*
 * Runs delegates on the WPF application's dispatcher thread, either queued or blocking; when there
 * is no current Application, the delegate is not run at all.
 */
namespace FM.DataExporter.Framework
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using StructureMap;

    public static class DispatcherHelper
    {
        /// <summary>
        /// Resolved once, on first use of the class; the as cast gives null when the registered
        /// instance is not a BackgroundWorkStatistics.
        /// </summary>
        private static readonly BackgroundWorkStatistics BackgroundWorkStatistics = ObjectFactory.TryGetInstance<IBackgroundWorkStatistics>() as BackgroundWorkStatistics;

        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "StyleCop does not allow this construction, but the code is not valid at runtime if it is not set this way")]
        private static readonly IUnhandledExceptionManager UnhandledExceptionManager = StructureMap.ObjectFactory.TryGetInstance<IUnhandledExceptionManager>();

        /// <summary>
        /// On the dispatcher's own thread the action runs at once; otherwise BeginInvoke queues it
        /// at Normal priority and returns before it runs.
        /// </summary>
        public static void ExecuteOnUiThread(Action action)
        {
            var dispatcher = Application.Current == null ? null : Application.Current.Dispatcher;

            if (dispatcher != null)
            {
                if (dispatcher == System.Windows.Threading.Dispatcher.CurrentDispatcher)
                {
                    action();
                }
                else
                {
                    dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, action);
                }
            }
        }

        /// <summary>
        /// Like ExecuteOnUiThread, but Invoke blocks the caller until run has finished on the UI
        /// thread, so state the delegate changed can be read right after the call.
        /// </summary>
        public static void ExecuteSyncOnUiThread(Action run)
        {
            var dispatcher = Application.Current == null ? null : Application.Current.Dispatcher;

            if (dispatcher != null)
            {
                if (dispatcher == System.Windows.Threading.Dispatcher.CurrentDispatcher)
                {
                    run();
                }
                else
                {
                    dispatcher.Invoke(run);
                }
            }
        }
    }
}
