/*
 * Handles errors given as an IResult and unhandled exceptions from the WPF dispatcher, using the
 * signature of the DispatcherUnhandledException event handler.
 */
using System.Windows.Threading;

namespace FM.FhirDataExporter.Framework
{
    public interface IUnhandledExceptionErrorHandler
    {
        void ProcessUnhandledError(IResult result);
        void ProcessApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e);
    }
}
