/*
 * An error handler that also lets other handlers be registered and unregistered, and itself
 * exposes the same two handling methods.
 */
namespace FM.FhirDataExporter.Framework
{
    public interface IUnhandledExceptionManager : IUnhandledExceptionErrorHandler
    {
        void RegisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler);

        void UnregisterErrorHandler(IUnhandledExceptionErrorHandler errorHandler);
    }
}
