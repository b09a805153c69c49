namespace FM.Client.Framework.Logging
{
    using System;

    using FM.Common.Framework.Logging;

    /// <summary>
    /// The client's trace events. Their ids, types and texts stand in ClientTraceEvents.xml (embedded in
    /// FM.Common beside CoreTraceEvents.xml), looked up by the class's full name.
    /// </summary>
    public class StartApiCall : TraceEventBase
    {
        /// <summary>A call from the patient record system (EPJ API) begins.</summary>
        public StartApiCall(string methodName)
        {
            MessageBodyParams = new[] { methodName };
        }
    }

    public class EndApiCall : TraceEventBase
    {
        /// <summary>A call from the patient record system (EPJ API) has ended, after the given time.</summary>
        public EndApiCall(string methodName, TimeSpan elapsed)
        {
            MessageBodyParams = new[] { methodName, ((long)elapsed.TotalMilliseconds).ToString() };
        }
    }

    public class StartCallbackCall : TraceEventBase
    {
        /// <summary>The callback to the patient record system (when the main window closes) begins.</summary>
        public StartCallbackCall(string callbackType)
        {
            MessageBodyParams = new[] { callbackType };
        }
    }

    public class EndCallbackCall : TraceEventBase
    {
        /// <summary>The callback to the patient record system has returned, after the given time.</summary>
        public EndCallbackCall(string callbackType, TimeSpan elapsed)
        {
            MessageBodyParams = new[] { callbackType, ((long)elapsed.TotalMilliseconds).ToString() };
        }
    }

    public class BrowserRequestCall : TraceEventBase
    {
        /// <summary>What the sign-in browser's local request listener (S103) did.</summary>
        public BrowserRequestCall(string message)
        {
            MessageBodyParams = new[] { message };
        }
    }
}
