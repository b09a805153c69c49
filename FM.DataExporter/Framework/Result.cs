/*
 * Mutable outcome of an operation: a success flag and value, or an exception with error texts,
 * plus a Handled flag read by UnhandledExceptionManager and an optional retry action.
 */
namespace FM.DataExporter.Framework {
    using System;

    public class Result<T> : IResult<T>, IResult {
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
