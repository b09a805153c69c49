using System;
using System.ServiceProcess;

namespace FM.Client.Framework
{
    /// <summary>
    /// The Windows services of this machine as the configuration wizard (S55) sees them: the state
    /// of the application server's service, and starting it.
    /// </summary>
    public static class ServicesManager
    {
        /// <summary>
        /// A service's state; Unknown when it is not installed or cannot be read.
        /// </summary>
        public enum ServiceState
        {
            Unknown,
            Stopped,
            StartPending,
            StopPending,
            Running,
            ContinuePending,
            PausePending,
            Paused
        }

        /// <summary>
        /// Throws when the service is not installed (ServiceController.Status does); the caller
        /// takes that as Unknown.
        /// </summary>
        public static ServiceState GetServiceState(string serviceName)
        {
            using (var service = new ServiceController(serviceName))
            {
                switch (service.Status)
                {
                    case ServiceControllerStatus.Stopped: return ServiceState.Stopped;
                    case ServiceControllerStatus.StartPending: return ServiceState.StartPending;
                    case ServiceControllerStatus.StopPending: return ServiceState.StopPending;
                    case ServiceControllerStatus.Running: return ServiceState.Running;
                    case ServiceControllerStatus.ContinuePending: return ServiceState.ContinuePending;
                    case ServiceControllerStatus.PausePending: return ServiceState.PausePending;
                    case ServiceControllerStatus.Paused: return ServiceState.Paused;
                    default: return ServiceState.Unknown;
                }
            }
        }

        /// <summary>
        /// Asks the service to start and returns without waiting for it to run.
        /// </summary>
        public static void StartService(string serviceName)
        {
            using (var service = new ServiceController(serviceName))
            {
                service.Start();
            }
        }
    }
}
