using System.Windows;

namespace FM.Client.Framework
{
    /// <summary>
    /// Interface for manager that handles unexcepted errors
    /// The manager is responsible for registering and altering the different unexcepted handlers for different types of operations.
    /// The manager keeps track of all registered error handlers so any incoming unexcepted error will report to this manager.
    /// </summary>
    public interface IUnhandledExceptionManager: IUnhandledExceptionErrorHandler
    {
        /// <summary>
        /// Register a ErrorHandler on this manager. Whenever a error occurs, all the registered 
        /// error handlers will receive the <see cref="IUnhandledExceptionErrorHandler.ProcessUnhandledError"/>
        /// </summary>
        /// <param name="errorHandler"> The errorHandler you want to register.</param>
        void RegisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler);

        /// <summary>
        /// This method removes a ErrorHandler from the manager. The errorHandler will no longer
        /// receive <see cref="IUnhandledExceptionErrorHandler.ProcessUnhandledError"/>
        /// </summary>
        /// <param name="errorHandler"> The errorHandler you want to remove.</param>
        void UnregisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler);
    }

    /// <summary>
    /// The interface therefore called upon resolging or analyzing an unhandled error.
    /// </summary>
    public interface IUnhandledExceptionErrorHandler
    {
        /// <summary>
        /// Processes a <see cref="IResult"/>. In general this method attempts to recover from the exception
        /// contained by <see cref="IResult.Exception"/>.
        /// </summary>
        /// <param name="result">Type <code>Result</code> that contains the <code>Exception</code> to analyse</param>
        void ProcessUnhandledError(IResult result);

        /// <summary>
        /// Matches the signature of the WPF dispatcher's unhandled exception event so it can be
        /// subscribed directly; setting e.Handled stops the application from terminating.
        /// </summary>
        void ProcessApplicationDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e);
    }
}
