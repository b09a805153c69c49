/*
 * Logging contract. Trace events arrive as ITraceEvent, optionally with duplicate suppression, and
 * FmException has its own TraceException overload. The overload that takes a TraceEventType, a
 * message and an exception is marked Obsolete.
 */
using System;
using System.Diagnostics;

namespace FM.Common.Framework.Logging
{
    public interface ILog
    {
        void Trace(ITraceEvent traceEvent, bool suppressDuplicates = false);
        void TraceException(ITraceEvent traceEvent);

        [Obsolete("This method has been deprecated and will be deleted. Use TraceException(TraceEvent) instead")]
        void TraceException(TraceEventType traceEventType, string message, Exception e);

        void Verbose(string message);
        void TraceException(FmException appException);
    }
}
