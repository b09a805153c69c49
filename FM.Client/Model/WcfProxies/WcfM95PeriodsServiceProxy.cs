/*
 * Forwards M95 periods and patient consent calls to the IWcfM95PeriodsService contract. Each
 * method wraps the operation of the same name in a lambda and passes it to the inherited Execute.
 * The lambda captures the arguments unchanged and returns the result where there is one. The proxy
 * declares no fields, so it holds no state apart from what its base keeps.
 */
using VALMEBEX.Common.DataModel;
namespace FM.Client.Model.WcfProxies
{
    using FM.Client.Framework.Wcf;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using System;
    using System.Collections.Generic;

    public class WcfM95PeriodsServiceProxy : WcfServiceProxy<IWcfM95PeriodsService>, IWcfM95PeriodsService
    {
        /// <summary>
        /// The locator goes straight to the base proxy, and this class keeps no reference to it.
        /// </summary>
        public WcfM95PeriodsServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public void SaveConfiguration(M95PeriodsConfiguration configuration)
        {
            this.Execute(x => x.SaveConfiguration(configuration));
        }

        public M95PeriodsConfiguration LoadConfiguration(Guid institutionId)
        {
            return this.Execute(x => x.LoadConfiguration(institutionId));
        }

        public IList<ConsentGivenBy> LoadAllCodesForConsentGivenBy(Guid institutionId)
        {
            return this.Execute(x => x.LoadAllCodesForConsentGivenBy(institutionId));
        }

        public void SavePatientConsentInfo(Guid patientId, PatientConsentInfo consentInfo)
        {
            // This operation is on IWcfM95PeriodsService but is not declared on
            // IM95PeriodsService.
            Execute(x => x.SavePatientConsentInfo(patientId, consentInfo));
        }

        public bool? GetPatientsConsentToQueryRf(Guid patientId, Guid institutionId)
        {
            return this.Execute(x => x.GetPatientsConsentToQueryRf(patientId, institutionId));
        }

        public PatientConsentInfo GetLatestPatientConsentInfo(Guid patientId, Guid institutionId, bool onlyNotExpired)
        {
            return this.Execute(x => x.GetLatestPatientConsentInfo(patientId, institutionId, onlyNotExpired));
        }
    }
}
