/*
 * Holds HelseId client configuration per organization and patient tickets. It loads a
 * configuration or sets its client id, stores a client access token with its expiry date, and
 * stores and loads tickets and PatientTokenInformation.
 */
using System;
using FM.Common.DataModel;
using FM.Core.Repositories.Kjernejournal.Api;

namespace FM.Core.Repositories
{
    public interface IHelseIdRepository
    {
        HelseIdClientConfiguration LoadHelseIdConfiguration(System.Guid organizationId);
        HelseIdClientConfiguration UpdateHelseIdConfigurationClientId(string clientId, Guid organizationId);
        void StoreClientAccessToken(Guid helseIdConfigurationId, string accessToken, DateTime accessTokenExpireDate);
        void StorePatientTicket(Guid patientId, Guid helseClientId, string ticket, string authorizationWardId);
        /// <summary>
        /// Takes the same three keys under which StorePatientTicket writes a ticket: patient,
        /// HelseId client and authorization ward.
        /// </summary>
        string LoadPatientTicket(Guid patientId, Guid helseClientId, string authorizationWardId);
        /// <summary>
        /// Is keyed by patient and ward only, without the client id.
        /// </summary>
        PatientTokenInformation LoadPatientTokenInformation(Guid patientId, string authorizationWardId);
        PatientTokenInformation UpdatePatientTokenInformation(PatientTokenInformation patientTokenInformation);
    }
}
