/*
 * Passes unhandled errors to registered handlers in registration order, runs each handler on the
 * UI thread and stops at the first one that marks the error handled.
 */
namespace FM.DataExporter.Framework
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    [SuppressMessage("StyleCop.CSharp.OrderingRules",
        "SA1201:ElementsMustAppearInTheCorrectOrder",
        Justification = "This is the way we prefer to have our files ordered (constants,fields,ctors,public properties, public functions, helper/private functions)")]
    
    public class UnhandledExceptionManager : IUnhandledExceptionManager, IUnhandledExceptionErrorHandler
    {
        /// <summary>
        /// List order is call order, and each handler appears at most once.
        /// </summary>
        private readonly IList<IUnhandledExceptionErrorHandler> errorHandlers = new List<IUnhandledExceptionErrorHandler>(); 
        
        /// <summary>
        /// Registering a handler already in the list does nothing, so it is never called twice for
        /// one error.
        /// </summary>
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

        /// <summary>
        /// Each handler runs synchronously through ExecuteSyncOnUiThread, so result.Handled is read
        /// only after that handler returns. With no current Application, no handler runs.
        /// </summary>
        public void ProcessUnhandledError(IResult result)
        {
            foreach (IUnhandledExceptionErrorHandler item in this.errorHandlers)
            {
                IUnhandledExceptionErrorHandler handler = item;
                DispatcherHelper.ExecuteSyncOnUiThread(() => handler.ProcessUnhandledError(result));
                if (result.Handled)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Same chain for WPF dispatcher exceptions; once a handler sets e.Handled, the remaining
        /// handlers are not called.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules",
        "SA1100:Do not prefix calls with base unless local implementation exists",
        Justification = "We like to use base directly when we call functions in base classes.")]
        public void ProcessApplicationDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            foreach (IUnhandledExceptionErrorHandler item in this.errorHandlers)
            {
                IUnhandledExceptionErrorHandler handler = item;
                DispatcherHelper.ExecuteSyncOnUiThread(() => handler.ProcessApplicationDispatcherUnhandledException(sender, e));
                if (e.Handled)
                {
                    return;
                }
            }
        }
    }
}
