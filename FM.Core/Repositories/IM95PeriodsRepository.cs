/*
 * Declares the storage operations for M95 period configuration, consent-given-by codes and
 * per-patient consent records, keyed by institution and patient ids; the application-server
 * service forwards several of these calls here.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IM95PeriodsRepository
    {
        void SaveConfiguration(M95PeriodsConfiguration configuration);
        M95PeriodsConfiguration LoadConfiguration(Guid institutionId);
        IList<ConsentGivenBy> LoadAllCodesForConsentGivenBy(Guid institutionId);
        bool? GetPatientsConsentToQueryRf(Guid patientId, Guid institutionId);
        bool HasUnendingConsentInAllInstitutions(Guid patientId);
        /// <summary>
        /// The service passes its onlyNotExpired argument through to this method as received.
        /// </summary>
        PatientConsentInfo GetLatestPatientConsentInfo(Guid patientId, Guid institutionId, bool onlyNotExpired);
        void SaveConsentInfo(Guid patientId, PatientConsentInfo consentInfo);
        void InitializeNewInstitution(Guid institutionId);
    }
}
