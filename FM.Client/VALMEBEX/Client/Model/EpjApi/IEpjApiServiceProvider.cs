/*
 * Declares how callers obtain wrapped WCF service clients, so they depend on this interface rather
 * than on concrete proxy classes or on how connections are set up.
 */
using VALMEBEX.Client.Framework.Wcf;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi.Anonymous;
using FM.Client.Model.EpjApi;
using FM.Common.ClientServerApi;
using FM.Common.Framework.Wcf;

namespace VALMEBEX.Client.Model.EpjApi {
    public interface IEpjApiServiceProvider {
        /// <summary>
        /// Each getter returns a wrapper bound to the supplied credentials, and the shown
        /// implementation creates a new one on every call.
        /// </summary>
        IEpjApiServiceWrapper<IWcfCaveService> GetCaveService(IWcfServiceCredentials credentials);
        IEpjApiServiceWrapper<IWcfInboxService> GetInboxService(IWcfServiceCredentials credentials);
        IEpjApiServiceWrapper<IWcfMedicationService> GetMedicationService(IWcfServiceCredentials credentials);
        IEpjApiServiceWrapper<IWcfPatientService> GetPatientService(IWcfServiceCredentials credentials);
        IEpjApiServiceWrapper<IWcfUserService> GetUserService(IWcfServiceCredentials credentials);
        IEpjApiServiceWrapper<IWcfVibService> GetVibService(IWcfServiceCredentials credentials);
        /// <summary>
        /// Unlike every other member, this one takes no credentials, and the implementation
        /// supplies its own.
        /// </summary>
        IEpjApiServiceWrapper<IWcfAnonymousLoggingService> GetLoggingService();
        IEpjApiServiceWrapper<IWcfRateService> GetRateService(IWcfServiceCredentials credentials);
    }
}
