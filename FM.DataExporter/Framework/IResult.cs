/*
 * Describes an operation outcome: success and exception, a Handled flag, an optional retry action,
 * and error text for display.
 */
using System;

namespace FM.DataExporter.Framework
{
    public interface IResult
    {
        bool Successful { get; }
        Exception Exception { get; }
        bool Handled { get; set; }

        //Retry
        Action Retry { get; set; }
        bool CanRetry { get; set; }

        //displayable error
        string ErrorTitle { get; set; }
        string ErrorMessage { get; set; }
        string ErrorDetails { get; set;}
    }


    /// <summary>
    /// Because T is covariant, an IResult of a derived type can be used as an IResult of its base
    /// type.
    /// </summary>
    public interface IResult<out T> : IResult
    {
        T Value { get; }
    }
}
