/*
 * Trace event whose message body takes the given service name as its only parameter.
 */
namespace FM.Core.Framework.Logging
{
    public class ApiServicePortNotDefined : Common.Framework.Logging.TraceEventBase
    {
        public ApiServicePortNotDefined(string serviceName)
        {
            MessageBodyParams = new[] { serviceName };
        }
    }
}
