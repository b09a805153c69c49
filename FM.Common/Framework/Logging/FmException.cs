using System;

namespace FM.Common.Framework.Logging
{
    /// <summary>
    /// Base class for all exceptions thrown by the FM.
    /// Carries an event ID that is included in whatever message is reported for this exception.
    /// </summary>
    public abstract class FmException : Exception
    {
        /// <summary>
        /// Represents the Severity of an ExceptionBase.
        /// </summary>
        public enum ExceptionSeverity
        {
            /// <summary>
            /// Represents an exception that requires immediate attention
            /// </summary>
            Crititcal,
            /// <summary>
            /// Represents most exceptions (most errors are expected)
            /// </summary>
            Error,
            /// <summary>
            /// Represents an exception that indicates a potential error, where the system can recover otherwise
            /// </summary>
            Warning,
            Critical
        };

        /// <summary>
        /// Represents error codes
        /// </summary>
        public enum EventId
        {
            /// <summary>
            /// Cast to int and used as the trace event ID by Log.TraceException, so values must
            /// stay unique across all event IDs written to the log.
            /// </summary>
            InvalidFolderPath = 10001
        };

        /// <summary>
        /// Error severity
        /// </summary>
        public ExceptionSeverity Severity { get; private set; }
        /// <summary>
        /// Error number
        /// </summary>
        public EventId Id { get; private set; }
        /// <summary>
        /// Short informative message
        /// </summary>
        public string MessageBody { get; private set; }
        /// <summary>
        /// Longer description of the error
        /// </summary>
        public string MessageDetails { get; private set; }
        /// <summary>
        /// Instructions on what may be done to recover
        /// </summary>
        public string UserAction { get; private set; }
        /// <summary>
        /// Additional data for logging (not shown to user)
        /// </summary>
        public string AdditionalData { get; private set; }

        /// <summary>
        /// All six values are stored as given, with no null checks; Log.CreateMessage compares the
        /// message parts against string.Empty, so a null part is appended as nothing rather than
        /// skipped.
        /// </summary>
        protected FmException(EventId id, ExceptionSeverity severity, string messageBody, string messageDetails,
                              string userAction, string additionalData)
        {
            Id = id;
            Severity = severity;
            MessageBody = messageBody;
            MessageDetails = messageDetails;
            UserAction = userAction;
            AdditionalData = additionalData;
        }

        /// <summary>
        /// Throws NullReferenceException when innerException is null; callers must pass a real
        /// exception.
        /// </summary>
        protected static string GetDetail(Exception innerException)
        {
            return innerException.Message;
        }

        /// <summary>
        /// ToString includes the type, message and stack trace of the inner exception, so this is
        /// the long form kept for logging only.
        /// </summary>
        protected static string GetAdditionalData(Exception innerException)
        {
            return innerException.ToString();
        }
    }
}
