/*
 * Handles unhandled errors from IResult failures and WPF dispatcher exceptions; the manager is
 * itself a handler that other handlers register with and unregister from.
 */
using System.Windows.Threading;

namespace FM.DataExporter.Framework
{
    public interface IUnhandledExceptionErrorHandler
    {
        void ProcessUnhandledError(IResult result);

        /// <summary>
        /// The signature matches DispatcherUnhandledExceptionEventHandler, so it can subscribe to
        /// that event directly.
        /// </summary>
        void ProcessApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e);
    }

    /// <summary>
    /// Since it implements the handler interface, a manager can be used wherever a single handler
    /// is expected.
    /// </summary>
    public interface IUnhandledExceptionManager : IUnhandledExceptionErrorHandler
    {
        void RegisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler);
        void UnregisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler);
    }
}
