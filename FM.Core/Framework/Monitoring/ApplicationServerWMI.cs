/*
 * Publishes the running application server as a WMI instance named ApplicationServerInfo, so
 * management tools can read its name, role, state, error messages and configuration flag as
 * strings. Publish creates and publishes an instance only when the assembly's instrumentation
 * schema is registered, and any failure is traced through the logger from the service locator
 * instead of propagating. The server is held only weakly, so each server-backed property returns
 * an empty string once that object has been collected.
 */
using System;
using System.Management.Instrumentation;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.AppServer;
using FM.Core.Framework.Logging;

namespace FM.Core.Framework.Monitoring
{
    [InstrumentationClass(InstrumentationType.Instance)]
    [ManagedName("ApplicationServerInfo")]
    public class ApplicationServerWMI : Instance
    {
        private readonly IServiceLocator serviceLocator;
        private readonly WeakReference info;
        
        private ApplicationServer Info
        {
            get { return (ApplicationServer)info.Target; }
        }

        public static void Publish(IServiceLocator serviceLocator)
        {
            try
            {
                if (Instrumentation.IsAssemblyRegistered(typeof(ApplicationServerWMI).Assembly))
                {
                    var wmiInfo = new ApplicationServerWMI(serviceLocator) { Published = true };
                }
            }
            catch (Exception ex)
            {
                ILog log = serviceLocator.Get<ILog>();
                log.Trace(new CannotPublishWmiInformation(ex));
            }
        }

        private ApplicationServerWMI(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
            // IApplicationServer is resolved once, but Info casts it to ApplicationServer on every
            // read, so the registered implementation must be that concrete type or Info throws
            // InvalidCastException.
            this.info = new WeakReference(serviceLocator.Get<IApplicationServer>());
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

        public string Role
        {
            get
            {
                if (Info != null)
                {
                    return Info.Role;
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
                    // Each known ServiceState maps to its name and any other value to "Unknown
                    // State", while a collected server yields an empty string, so the two cases
                    // can be told apart.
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

        public string HasBeenConfigured
        {
            get
            {
                if (Info != null)
                {
                    return Info.HasBeenConfigured.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike the properties above, this one and the two below do not depend on the weak
        /// reference; they query the service locator on every read and keep returning values after
        /// the server object is gone.
        /// </summary>
        public string DatabaseConnectionString
        {
            get
            {
                return serviceLocator.Get<IServerRegistryProvider>().DatabaseConnectionString;
            }
        }

        public string ServiceName
            {
                get
                {
                    return serviceLocator.Get<IServerRegistryProvider>().GetServiceName();
                }
            }

        public string ClientApiUrl
        {
            get
            {
                string port = serviceLocator.Get<IServerRegistryProvider>().ApiServicePort;
                string hostName = serviceLocator.Get<IResolveHostName>().ComputerName;
                return $"net.tcp://{hostName}:{port}/";
            }
        }
    }
}
