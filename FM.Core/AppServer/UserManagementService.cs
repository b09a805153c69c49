/*
 * Supplies the hosting base class with what it needs for the user management web service: a name,
 * a priority, an on/off switch and a host built from the server configuration's port, security and
 * authentication settings.
 */
namespace FM.Core.AppServer
{
    using System.ServiceModel;

    using FM.Common.Framework.Logging;
    using FM.Core.AppServer.WebServices;

    /// <summary>
    /// Hosts the user management web service when RunUserManagementService is on, on
    /// UserManagementServicePort under the name of its class, guarded by
    /// UserManagementWebServiceAuthorizationManager.
    /// </summary>
    public class UserManagementService : WebServiceHostBase
    {
        private readonly IServerConfiguration serverConfiguration;

        private readonly ILog log;

        public UserManagementService(IServerConfiguration serverConfiguration, ILog log)
        {
            this.serverConfiguration = serverConfiguration;
            this.log = log;
        }

        public override int Priority => 3;

        public override string Name => "User management web service";

        /// <summary>
        /// Read from the configuration on every get, never cached here, so the value at the moment
        /// of reading counts.
        /// </summary>
        protected override bool Enabled => serverConfiguration.RunUserManagementService;

        protected override ServiceHost CreateHost()
        {
            // The settings are read when the host is built, and each host gets its own
            // authorization manager sharing this configuration and log.
            return Host(
                typeof(UserManagementWebService),
                typeof(IUserManagementWebService),
                serverConfiguration.UserManagementServicePort,
                nameof(UserManagementWebService),
                serverConfiguration.UserManagementWebServiceIsSecure,
                serverConfiguration.UserManagementWebServiceUseWindowsAuthentication,
                new UserManagementWebServiceAuthorizationManager(serverConfiguration, log));
        }
    }
}
