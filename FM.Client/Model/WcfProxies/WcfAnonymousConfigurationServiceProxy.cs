/*
 * Exposes the anonymous configuration service's settings queries by forwarding each through
 * Execute. The base is a WcfServiceClient built from a server address connection manager and
 * credentials, not the service locator the other proxies use. None of the methods takes an
 * argument, so every value, such as the int send timeout, comes from the service.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.Framework.Wcf;

namespace FM.Client.Model.WcfProxies
{
    public class WcfAnonymousConfigurationServiceProxy : WcfServiceClient<IWcfAnonymousConfigurationService>, IWcfAnonymousConfigurationService, IDisposable
    {
        public WcfAnonymousConfigurationServiceProxy(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials)
            : base(serverAddressConnectionManager, credentials)
        {
        }

        public int ClientServerSendTimeout()
        {
            return Execute(x => x.ClientServerSendTimeout());
        }

        public bool ReadOnlyUsersCanSkrivCave()
        {
            return Execute(x => x.ReadOnlyUsersCanSkrivCave());
        }

        public bool IsStagingMode()
        {
            return Execute(x => x.IsStagingMode());
        }       
        
        public bool IsPatientXxxIdRequired()
        {
            return Execute(x => x.IsPatientXxxIdRequired());
        }
    }
}
