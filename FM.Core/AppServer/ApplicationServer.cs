namespace FM.Core.AppServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using FM.Core.Framework.Monitoring;

    /// <summary>
    /// The application server as a whole, as the WMI view and the web reports see it.
    /// </summary>
    public interface IApplicationServer
    {
        string Name { get; }

        string Role { get; }

        ServiceState State { get; }

        string ErrorMessage { get; }

        string PreviousErrorMessage { get; }

        bool HasBeenConfigured { get; }

        IList<IService> Services { get; }

        void Start();

        void Stop();
    }

    /// <summary>
    /// Starts the registered IService implementations that serve this server's role (master or
    /// slave, from the server registry), in the order of their Priority, lowest first. Until a
    /// database connection string is set, only the services that CanRunWithoutConfiguration start.
    /// A service that fails to start is left in its Error state and the others still start.
    /// </summary>
    public class ApplicationServer : IApplicationServer
    {
        private readonly IServiceLocator serviceLocator;

        private readonly IServerRegistryProvider serverRegistryProvider;

        private readonly List<IService> startedServices = new List<IService>();

        private string errorMessage;

        public ApplicationServer(IServiceLocator serviceLocator, IServerRegistryProvider serverRegistryProvider)
        {
            this.serviceLocator = serviceLocator;
            this.serverRegistryProvider = serverRegistryProvider;
            Services = new List<IService>();
        }

        public string Name => serverRegistryProvider.GetServiceName();

        public string Role => serverRegistryProvider.ServerRole.ToString();

        public ServiceState State { get; private set; }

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

        public bool HasBeenConfigured => !string.IsNullOrWhiteSpace(serverRegistryProvider.DatabaseConnectionString);

        public IList<IService> Services { get; private set; }

        public void Start()
        {
            // The services are created and started inside one request scope: the repositories they are
            // built with share its data context provider, as the repositories of one WCF call do. When the
            // scope ends the provider closes its connection; a data context made later over that closed
            // connection opens it for each query (LINQ to SQL), and the pipelines open scopes of their own.
            using (new RequestScope())
            {
                State = ServiceState.Initializing;
                var role = serverRegistryProvider.ServerRole;
                var configured = HasBeenConfigured;

                try
                {
                    Services = serviceLocator.GetAll<IService>()
                        .Where(service => service.SupportedRoles.Contains(role))
                        .Where(service => configured || service.CanRunWithoutConfiguration)
                        .OrderBy(service => service.Priority)
                        .ToList();
                }
                catch (Exception e)
                {
                    // A service whose dependencies cannot be built stops them all from being created.
                    ErrorMessage = "The services could not be created: " + e.Message;
                    State = ServiceState.Error;
                    return;
                }

                var failures = new List<string>();
                foreach (var service in Services)
                {
                    try
                    {
                        service.Start();
                        startedServices.Add(service);
                    }
                    catch (Exception e)
                    {
                        failures.Add(service.Name + ": " + e.Message);
                    }

                    ServiceWMI.Publish(service, serviceLocator.Get<ILog>());
                }

                if (failures.Any())
                {
                    ErrorMessage = string.Join(Environment.NewLine, failures);
                    State = ServiceState.Error;
                }
                else
                {
                    State = ServiceState.Started;
                }
            }
        }

        public void Stop()
        {
            // Stopped in the reverse order of their start.
            for (var i = startedServices.Count - 1; i >= 0; i--)
            {
                startedServices[i].Stop();
            }

            startedServices.Clear();
            State = ServiceState.Stopped;
        }
    }
}
