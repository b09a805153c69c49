using System;

namespace FM.Client.Framework
{
    /// <summary>
    /// Outcome of an operation: when Successful is false, Exception and the Error fields describe
    /// the failure.
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// When true, Exception is not expected to be set.
        /// </summary>
        bool Successful { get; }

        Exception Exception { get; }

        /// <summary>
        /// True hvis denne feilen allerede er håndtert. Dette er nyttig i <see cref="IUnhandledExceptionManager"/> som da kan avgjøre om feilen bør rapporteres eller ikke
        /// </summary>
        bool Handled { get; set; }

        /// <summary>
        /// En valgbar metode som prøver resultatet på nytt, så parameterene er automatisk bundet til metoden.
        /// </summary>
        Action Retry { get; set; }

        /// <summary>
        /// Some commands can be retried - e.g. a client-server command since it involves remote calls.
        /// </summary>
        bool CanRetry { get; set; }

        /// <summary>
        /// ErrorTitle, ErrorMessage and ErrorDetails are the texts shown to the user for this
        /// failure.
        /// </summary>
        string ErrorTitle { get; set; }
        string ErrorMessage { get; set; }
        string ErrorDetails { get; set; }
    }

    /// <summary>
    /// Covariant, so an IResult of a derived type can be used where one of a base type is expected.
    /// </summary>
    public interface IResult<out T> : IResult
    {
        /// <summary>
        /// Only meaningful when Successful is true.
        /// </summary>
        T Value { get; }
    }
}
