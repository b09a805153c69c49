using FM.Common.Framework.Logging;

namespace FM.Client.ViewModel.HelperClasses.S103
{
    /// <summary>
    /// Trace event of the sign-in browser's local request handler (S103): what the handler did
    /// or what failed, as the event's message parameter.
    /// </summary>
    public class BrowserRequestCall : TraceEventBase
    {
        public BrowserRequestCall(string message)
        {
            MessageBodyParams = new[] { message };
        }
    }
}
