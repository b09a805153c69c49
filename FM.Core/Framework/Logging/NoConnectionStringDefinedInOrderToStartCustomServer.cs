/*
 * Trace event with a single message body parameter, the service name passed in; it holds nothing
 * else.
 */
namespace FM.Core.Framework.Logging
{
    public class NoConnectionStringDefinedInOrderToStartCustomServer : Common.Framework.Logging.TraceEventBase
    {
        public NoConnectionStringDefinedInOrderToStartCustomServer(string serviceName)
        {
            MessageBodyParams = new[] { serviceName };
        }
    }
}
