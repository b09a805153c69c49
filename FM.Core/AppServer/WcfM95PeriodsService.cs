/*
 * Exposes M95 period configuration and patient consent data to callers of IWcfM95PeriodsService by
 * forwarding each call unchanged to an IM95PeriodsRepository supplied at construction, and
 * returning the repository's results as they are; the class does no validation, caching or
 * conversion of its own.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;
using M95PeriodsConfiguration = VALMEBEX.Common.DataModel.M95PeriodsConfiguration;

namespace FM.Core.AppServer
{
    public class WcfM95PeriodsService : IWcfM95PeriodsService
    {
        /// <summary>
        /// This is the only state the class holds, and every method depends on it, so a null
        /// repository passed to the constructor shows up as an exception on the first call.
        /// </summary>
        private readonly IM95PeriodsRepository repository;


        public WcfM95PeriodsService(IM95PeriodsRepository repository)
        {
            this.repository = repository;
        }

        public void SaveConfiguration(M95PeriodsConfiguration configuration)
        {
            repository.SaveConfiguration(configuration);
        }

        public M95PeriodsConfiguration LoadConfiguration(Guid institutionId)
        {
            return repository.LoadConfiguration(institutionId);
        }

        public IList<ConsentGivenBy> LoadAllCodesForConsentGivenBy(Guid institutionId)
        {
            return repository.LoadAllCodesForConsentGivenBy(institutionId);
        }
        
        public bool? GetPatientsConsentToQueryRf(Guid patientId, Guid institutionId)
        {
            return repository.GetPatientsConsentToQueryRf(patientId, institutionId);
        }

        public PatientConsentInfo GetLatestPatientConsentInfo(Guid patientId, Guid institutionId, bool onlyNotExpired)
        {
            return repository.GetLatestPatientConsentInfo(patientId, institutionId, onlyNotExpired);
        }

        /// <summary>
        /// Forwards to the repository's SaveConsentInfo, whose name differs from this service
        /// method's.
        /// </summary>
        public void SavePatientConsentInfo(Guid patientId, PatientConsentInfo consentInfo)
        {
            repository.SaveConsentInfo(patientId, consentInfo);
        }
    }
}
