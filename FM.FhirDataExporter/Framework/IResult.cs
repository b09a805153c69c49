/*
 * Describes the outcome of an operation as a success flag or exception, with a settable handled
 * flag, a retry action, a can-retry flag and an error title, message and details. The generic form
 * adds a covariant value.
 */
using System;

namespace FM.FhirDataExporter.Framework
{
    public interface IResult
    {
        bool Successful { get; }

        Exception Exception { get; }

        bool Handled { get; set; }

        Action Retry { get; set; }

        bool CanRetry { get; set; }

        string ErrorTitle { get; set; }

        string ErrorMessage { get; set; }

        string ErrorDetails { get; set; }
    }

    public interface IResult<out T> : IResult
    {
        T Value { get; }
    }
}
