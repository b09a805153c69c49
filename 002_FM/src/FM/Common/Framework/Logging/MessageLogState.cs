namespace FM.Common.Framework.Logging
{
    public enum MessageLogState
    {
        /// <summary>
        /// Only Pending is numbered; the rest follow implicitly, Sent = 1 through Removed = 7.
        /// Inserting a member shifts every later value.
        /// </summary>
        Pending = 0,
        Sent,
        Successful,
        Failed,
        Warning,
        Duplicate,
        Nacked,
        Removed,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        ApplicationAcceptOnResponse,
        ApplicationErrorOnResponse,
        ApplicationWarningOnResponse,
        Done,
        Error,
        // Other names the callers use for members above (same value).
        FAILURE = Failed,
        Nack = Nacked,
        SUCCESS = Successful,
    }
}
