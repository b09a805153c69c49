/*
 * One log entry: an id and a TraceEventType, plus four text parts (body, details, user action and
 * additional data), each paired with a string array of parameters. Message can only be read.
 */
using System.Diagnostics;

namespace FM.Common.Framework.Logging
{
    public interface ITraceEvent
    {
        int EventId { get; set; }
        TraceEventType TraceEventType { get; set; }
        string MessageBody { get; set; }
        string MessageDetails { get; set; }
        string UserAction { get; set; }
        string AdditionalData { get; set; }
        string[] MessageBodyParams { get; set; }
        string[] MessageDetailsParams { get; set; }
        string[] UserActionParams { get; set; }
        string[] AdditionalDataParams { get; set; }
        string Message { get; }
    }
}
