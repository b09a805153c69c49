/*
 * Declares the WCF contract through which clients save and load an M95 period configuration, list
 * the codes for who may give consent, and read or record a patient's consent. All but two
 * operations are keyed by institution id.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [ServiceContract]
    public interface IWcfM95PeriodsService
    {
        [OperationContract]
        void SaveConfiguration(M95PeriodsConfiguration configuration);

        [OperationContract]
        M95PeriodsConfiguration LoadConfiguration(Guid institutionId);

        [OperationContract]
        IList<ConsentGivenBy> LoadAllCodesForConsentGivenBy(Guid institutionId);

        /// <summary>
        /// The nullable bool lets the service give a third answer, null, besides true and false, so
        /// callers must handle all three.
        /// </summary>
        [OperationContract]
        bool? GetPatientsConsentToQueryRf(Guid patientId, Guid institutionId);

        /// <summary>
        /// onlyNotExpired is passed on to the service, and the filtering by ExpireDate happens
        /// there.
        /// </summary>
        [OperationContract]
        PatientConsentInfo GetLatestPatientConsentInfo(Guid patientId, Guid institutionId,
            bool onlyNotExpired);
        /// <summary>
        /// Records a newly registered consent (given or refused) for the patient.
        /// </summary>
        [OperationContract]
        void SavePatientConsentInfo(Guid patientId, PatientConsentInfo consentInfo);
    }
}
