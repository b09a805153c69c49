/*
 * Carries the outcome of an operation: a success flag and value, or an exception with title,
 * message and details, plus an optional retry action. Nothing ties these fields together; for
 * example, Successful is set independently of Exception. Error handlers set Handled, and the
 * handler chain in UnhandledExceptionManager stops at the first handler that sets it.
 */
namespace FM.FhirDataExporter.Framework
{
    using System;

    /// <summary>
    /// Concrete implementation of an IResult
    /// </summary>
    /// <typeparam name="T">Type of the value</typeparam>
    public class Result<T> : IResult<T>
    {
        public bool Successful { get; set; }

        public T Value { get; set; }

        public Exception Exception { get; set; }

        public bool Handled { get; set; }

        public Action Retry { get; set; }

        public bool CanRetry { get; set; }

        public string ErrorTitle { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorDetails { get; set; }
    }
}
