using FM.Common.ClientServerApi.Anonymous;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point for the settings a client reads before anyone has signed in (the send timeout
    /// it sets its bindings with, among others): each is read from the server configuration on each call.
    /// </summary>
    public class WcfAnonymousConfigurationService : IWcfAnonymousConfigurationService
    {
        private readonly IServerConfiguration serverConfiguration;
        private readonly ISystemInStagingMode systemInStagingMode;

        public WcfAnonymousConfigurationService(IServerConfiguration serverConfiguration, ISystemInStagingMode systemInStagingMode)
        {
            this.serverConfiguration = serverConfiguration;
            this.systemInStagingMode = systemInStagingMode;
        }

        public int ClientServerSendTimeout() => serverConfiguration.ClientServerSendTimeout;

        public bool ReadOnlyUsersCanSkrivCave() => serverConfiguration.ReadOnlyUsersCanSkrivCave;

        public bool IsStagingMode() => systemInStagingMode.Staging;

        public bool IsPatientXxxIdRequired() => serverConfiguration.IsPatientXxxIdRequired;

        /// <summary>
        /// The service holds nothing of its own to release; its dependencies belong to the container.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
