/*
 * Creates client-side wrappers around WCF service proxies, with one method per service. Each call
 * builds a new proxy and a new wrapper around it. The proxy gets the connection manager injected
 * in the constructor and the caller's credentials. The provider caches nothing and keeps no
 * reference to what it returns, so repeated calls never share a proxy.
 */
using VALMEBEX.Client.Framework.Wcf;
using VALMEBEX.Client.Model.WcfProxies;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi.Anonymous;
using FM.Client;
using FM.Client.Model.EpjApi;
using FM.Common.ClientServerApi;
using FM.Common.Framework.Wcf;
using FM.Client.Model.WcfProxies;

namespace VALMEBEX.Client.Model.EpjApi 
{
    public class EpjApiServiceProvider : IEpjApiServiceProvider
    {
        /// <summary>
        /// Set once in the constructor and passed to every proxy this provider creates, so all
        /// services reach the server through the same manager instance.
        /// </summary>
        private readonly IServerAddressConnectionManager serverAddressConnectionManager;

        /// <summary>
        /// There is no null check here, so a null manager would be handed on unchanged to each
        /// proxy created later.
        /// </summary>
        public EpjApiServiceProvider(IServerAddressConnectionManager serverAddressConnectionManager)
        {
            this.serverAddressConnectionManager = serverAddressConnectionManager;
        }

        /// <summary>
        /// This is the pattern for every getter that takes credentials: they go straight into the
        /// proxy's constructor. The wrapper's type argument is the concrete proxy type, while
        /// callers see only the service interface.
        /// </summary>
        public IEpjApiServiceWrapper<IWcfCaveService> GetCaveService(IWcfServiceCredentials credentials)
        {
            return new EpjApiServiceWrapper<WcfCaveServiceProxy>(new WcfCaveServiceProxy(serverAddressConnectionManager, credentials));
        }

        public IEpjApiServiceWrapper<IWcfInboxService> GetInboxService(IWcfServiceCredentials credentials)
        {
            return new EpjApiServiceWrapper<WcfInboxServiceProxy>(new WcfInboxServiceProxy(serverAddressConnectionManager, credentials));
        }

        public IEpjApiServiceWrapper<IWcfMedicationService> GetMedicationService(IWcfServiceCredentials credentials)
        {
            return new EpjApiServiceWrapper<WcfMedicationServiceProxy>(new WcfMedicationServiceProxy(serverAddressConnectionManager, credentials));
        }

        public IEpjApiServiceWrapper<IWcfPatientService> GetPatientService(IWcfServiceCredentials credentials)
        {
            return new EpjApiServiceWrapper<WcfPatientServiceProxy>(new WcfPatientServiceProxy(serverAddressConnectionManager, credentials));
        }

        public IEpjApiServiceWrapper<IWcfUserService> GetUserService(IWcfServiceCredentials credentials)
        {
            return new EpjApiServiceWrapper<WcfUserServiceProxy>(new WcfUserServiceProxy(serverAddressConnectionManager, credentials));
        }

        public IEpjApiServiceWrapper<IWcfVibService> GetVibService(IWcfServiceCredentials credentials)
        {
            return new EpjApiServiceWrapper<WcfVibServiceProxy>(new WcfVibServiceProxy(serverAddressConnectionManager, credentials));
        }

        /// <summary>
        /// This is the only getter without a credentials parameter. It builds its own credentials
        /// object from two empty strings for the anonymous logging proxy.
        /// </summary>
        public IEpjApiServiceWrapper<IWcfAnonymousLoggingService> GetLoggingService()
        {
            return new EpjApiServiceWrapper<WcfAnonymousLoggingServiceProxy>(new WcfAnonymousLoggingServiceProxy(serverAddressConnectionManager, new WcfServiceCredentials(string.Empty, string.Empty)));
        }

        public IEpjApiServiceWrapper<IWcfRateService> GetRateService(IWcfServiceCredentials credentials)
        {
            // This works like the other credentialed getters, creating a fresh rate proxy per call
            // with the caller's credentials.
            return new EpjApiServiceWrapper<WcfRateServiceProxy>(new WcfRateServiceProxy(serverAddressConnectionManager, credentials));
        }
    }
}
