namespace FM.Core.AppServer
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using FM.Common.Framework;

    /// <summary>
    /// A service that hosts one SOAP web service (basic HTTP) on localhost when its setting is on, guarded by
    /// its authorization manager: over HTTPS when the service is set secure, with the caller's Windows
    /// credentials when it is set to use Windows authentication. Serves both roles, as the client-server
    /// API does; the host is closed when the service stops.
    /// </summary>
    public abstract class WebServiceHostBase : IService
    {
        private ServiceHost host;

        private string errorMessage;

        public IEnumerable<ServerRole> SupportedRoles => ServerRoles.MasterAndSlave;

        public ServiceState State { get; private set; }

        public bool CanRunWithoutConfiguration => false;

        public abstract int Priority { get; }

        public abstract string Name { get; }

        public string PreviousErrorMessage { get; private set; }

        public string ErrorMessage
        {
            get => errorMessage;
            private set
            {
                PreviousErrorMessage = errorMessage;
                errorMessage = value;
            }
        }

        /// <summary>
        /// The address the web service listens on, once started.
        /// </summary>
        public Uri Address { get; private set; }

        /// <summary>
        /// Whether the settings say that the web service runs.
        /// </summary>
        protected abstract bool Enabled { get; }

        /// <summary>
        /// Creates the host of the web service (by Host).
        /// </summary>
        protected abstract ServiceHost CreateHost();

        public void Start()
        {
            State = ServiceState.Initializing;
            try
            {
                if (!Enabled)
                {
                    State = ServiceState.Stopped;
                    return;
                }

                host = CreateHost();
                host.Open();
                State = ServiceState.Started;
            }
            catch (Exception e)
            {
                State = ServiceState.Error;
                ErrorMessage = e.Message;
                throw;
            }
        }

        public void Stop()
        {
            host?.Abort();
            host = null;
            State = ServiceState.Stopped;
        }

        /// <summary>
        /// A host of the service class for its contract at http(s)://localhost:port/path.
        /// </summary>
        protected ServiceHost Host(Type serviceType, Type contractType, int port, string path, bool isSecure, bool useWindowsAuthentication, ServiceAuthorizationManager authorizationManager)
        {
            Address = new Uri($"{(isSecure ? "https" : "http")}://localhost:{port}/{path}");
            var binding = new BasicHttpBinding(isSecure
                ? BasicHttpSecurityMode.Transport
                : useWindowsAuthentication ? BasicHttpSecurityMode.TransportCredentialOnly : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            if (useWindowsAuthentication)
            {
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
            }

            var serviceHost = new ServiceHost(serviceType, Address);
            serviceHost.AddServiceEndpoint(contractType, binding, string.Empty);
            serviceHost.Authorization.ServiceAuthorizationManager = authorizationManager;
            return serviceHost;
        }
    }
}
