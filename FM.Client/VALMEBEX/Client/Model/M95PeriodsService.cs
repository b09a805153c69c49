/*
 * Client-side model service that forwards each call, with its arguments unchanged, to an injected
 * IWcfM95PeriodsService. Every call runs through the base class's ExecuteAsyncAndWaitForReturn,
 * and the method returns that helper's result to its caller. Beyond the injected service, it holds
 * no state.
 */
using System;
using System.Collections.Generic;
using VALMEBEX.Common.ClientServerApi;
using VALMEBEX.Common.DataModel;
using FM.Client.Model;
using FM.Common.ClientServerApi;

namespace VALMEBEX.Client.Model
{
    public class M95PeriodsService : FM.Client.Framework.ModelServiceBase, IM95PeriodsService
    {
        /// <summary>
        /// Injected remote service; all five public methods go through it.
        /// </summary>
        private readonly IWcfM95PeriodsService service;

        public M95PeriodsService(IWcfM95PeriodsService service)
        {
            this.service = service;
        }

        public void SaveConfiguration(M95PeriodsConfiguration configuration)
        {
            // Unlike the four load calls, this passes no second argument to
            // ExecuteAsyncAndWaitForReturn.
            this.ExecuteAsyncAndWaitForReturn(() => this.service.SaveConfiguration(configuration));
        }

        public M95PeriodsConfiguration LoadConfiguration(Guid institutionId)
        {
            return this.ExecuteAsyncAndWaitForReturn(() => this.service.LoadConfiguration(institutionId), true);
        }

        public IList<ConsentGivenBy> LoadAllCodesForConsentGivenBy(Guid institutionId)
        {
            return this.ExecuteAsyncAndWaitForReturn(() => this.service.LoadAllCodesForConsentGivenBy(institutionId), true);
        }

        public bool? GetPatientsConsentToQueryRf(Guid patientId, Guid institutionId)
        {
            // The nullable result is passed straight through, so callers must handle null as well
            // as true and false.
            return this.ExecuteAsyncAndWaitForReturn(() => this.service.GetPatientsConsentToQueryRf(patientId, institutionId), true);
        }

        public PatientConsentInfo GetLatestPatientConsentInfo(Guid patientId, Guid institutionId, bool onlyNotExpired)
        {
            // The onlyNotExpired flag is forwarded as given; this class applies no filtering of
            // its own.
            return this.ExecuteAsyncAndWaitForReturn(() => this.service.GetLatestPatientConsentInfo(patientId, institutionId, onlyNotExpired), true);
        }
    }
}
