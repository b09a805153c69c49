/*
 * Message log states. Only Pending is given an explicit value, zero, so each later member takes
 * the next integer in declaration order; for example, Sent is 1 and Failed is 3.
 */
namespace FM.Common.Framework.Logging
{
    public enum MessageLogState
    {
        Pending = 0,
        Sent,
        Successful,
        Failed,
        Warning,
        Duplicate,
        Nacked,
        Removed,
        Done,
        Nack,
        Error,
        SUCCESS,
        FAILURE,
        ApplicationAcceptOnResponse,
        ApplicationWarningOnResponse,
        ApplicationErrorOnResponse
    }
}
