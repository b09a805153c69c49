/*
 * Passes an error to the registered handlers in the order they were registered, running each one
 * synchronously on the UI thread. It stops after the first handler that marks the error handled.
 * Registering the same handler twice has no effect. Because the class also implements the handler
 * interface, it can be used wherever a single handler is expected.
 */
namespace FM.FhirDataExporter.Framework
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Threading;

    public class UnhandledExceptionManager : IUnhandledExceptionManager, IUnhandledExceptionErrorHandler
    {
        private readonly IList<IUnhandledExceptionErrorHandler> errorHandlers = new List<IUnhandledExceptionErrorHandler>();

        public void RegisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler)
        {
            if (!this.errorHandlers.Contains(errorHandler))
            {
                this.errorHandlers.Add(errorHandler);
            }
        }

        public void UnregisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler)
        {
            if (this.errorHandlers.Contains(errorHandler))
            {
                this.errorHandlers.Remove(errorHandler);
            }
        }

        public void ProcessUnhandledError(IResult result)
        {
            // A handler that registers or unregisters a handler while this loop is running changes
            // the list being enumerated, and the enumerator then throws.
            foreach (var handler in this.errorHandlers)
            {
                var errorHandler = handler;
                DispatcherHelper.ExecuteSyncOnUiThread(() => errorHandler.ProcessUnhandledError(result));

                // Handled is read after the synchronous call returns, so a handler can stop the
                // chain. With no current Application, ExecuteSyncOnUiThread skips the handler and
                // the loop moves on to the next one.
                if (result.Handled)
                {
                    break;
                }
            }
        }

        public void ProcessApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            foreach (var handler in this.errorHandlers)
            {
                var errorHandler = handler;
                DispatcherHelper.ExecuteSyncOnUiThread(() => errorHandler.ProcessApplicationDispatcherUnhandledException(sender, e));

                if (e.Handled)
                {
                    break;
                }
            }
        }
    }
}
