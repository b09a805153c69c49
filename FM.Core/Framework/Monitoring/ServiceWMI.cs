/*
 * Publishes one IService as a WMI instance named ServiceInfo, exposing its name, state and current
 * and previous error messages. Publish publishes only when the assembly's instrumentation schema
 * is registered and traces any failure to the supplied log. The service is referenced weakly, so
 * every property returns an empty string once the service object has been collected.
 */
using System;
using System.Management.Instrumentation;
using FM.Common.Framework.Logging;
using FM.Core.AppServer;
using FM.Core.Framework.Logging;

namespace FM.Core.Framework.Monitoring
{
    [InstrumentationClass(InstrumentationType.Instance)]
    [ManagedName("ServiceInfo")]
    public class ServiceWMI : Instance
    {
        private readonly WeakReference info;

        public static void Publish(IService service, ILog log)
        {
            try
            {
                // Without a registered schema, nothing is published and nothing is logged.
                if (Instrumentation.IsAssemblyRegistered(typeof(ServiceWMI).Assembly))
                {
                    ServiceWMI wmiInfo = new ServiceWMI(service) { Published = true };
                }
            }
            catch (Exception ex)
            {
                log.Trace(new CannotPublishWmiInformation(ex));
            }
        }

        private ServiceWMI(IService service)
        {
            // The caller must keep the service referenced elsewhere; this handle alone lets it be
            // collected.
            this.info = new WeakReference(service);
        }

        private IService Info
        {
            get { return (IService)info.Target; }
        }

        public string Name
        {
            get
            {
                if (Info != null)
                {
                    return Info.Name;
                }

                return string.Empty;
            }
        }

        public string State
        {
            get
            {
                if (Info != null)
                {
                    // Known states map to their names and any other value to "Unknown State"; an
                    // empty string means the service object itself is gone.
                    switch (Info.State)
                    {
                        case ServiceState.Stopped: return "Stopped";

                        case ServiceState.Initializing: return "Initializing";

                        case ServiceState.Started: return "Started";

                        case ServiceState.Error: return "Error";

                        default: return "Unknown State";
                    }
                }

                return string.Empty;
            }
        }

        public string ErrorMessage
        {
            get
            {
                if (Info != null)
                {
                    return Info.ErrorMessage;
                }

                return string.Empty;
            }
        }

        public string PreviousErrorMessage
        {
            get
            {
                if (Info != null)
                {
                    return Info.PreviousErrorMessage;
                }

                return string.Empty;
            }
        }
    }
}
