namespace FM.Core.Repositories
{
    using System;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;
    using FM.Core.Repositories.Kjernejournal.Api;

    /// <summary>
    /// The HelseId state the core journal's lookups rest on: each organization's HelseId client (its id and cached
    /// client access token; the client's key lies in the key store) and, per patient, ward and user, the patient
    /// ticket and the user's access and refresh tokens (dbo.HelseIdPatientTokens). A missing ward is compared as
    /// NULL (LINQ to SQL would compare a null value as "= NULL", which matches nothing).
    /// </summary>
    public class HelseIdRepository : IHelseIdRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IUserInformation userInformation;
        private readonly IClock clock;

        public HelseIdRepository(IDataContextProvider dataContextProvider, IUserInformation userInformation, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.userInformation = userInformation;
            this.clock = clock;
        }

        /// <summary>
        /// Null when the organization has no HelseId client.
        /// </summary>
        public HelseIdClientConfiguration LoadHelseIdConfiguration(Guid organizationId)
        {
            var client = dataContextProvider.GetNewDataContext().HelseIdClientEntities.FirstOrDefault(c => c.OrganizationHierarcyId == organizationId);
            return client == null ? null : Convert(client);
        }

        /// <summary>
        /// Gives the organization's HelseId client the client id, making the client when it has none.
        /// </summary>
        public HelseIdClientConfiguration UpdateHelseIdConfigurationClientId(string clientId, Guid organizationId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var client = db.HelseIdClientEntities.FirstOrDefault(c => c.OrganizationHierarcyId == organizationId);
            if (client == null)
            {
                client = new HelseIdClientEntity { Id = SequentialGuid.NewGuid(), OrganizationHierarcyId = organizationId, ClientSecret = string.Empty };
                db.HelseIdClientEntities.InsertOnSubmit(client);
            }

            client.ClientId = clientId;
            db.SubmitChanges();
            return Convert(client);
        }

        public void StoreClientAccessToken(Guid helseIdConfigurationId, string accessToken, DateTime accessTokenExpireDate)
        {
            var db = dataContextProvider.GetNewDataContext();
            var client = db.HelseIdClientEntities.FirstOrDefault(c => c.Id == helseIdConfigurationId);
            if (client != null)
            {
                client.AccessToken = accessToken;
                client.AccessTokenExpire = accessTokenExpireDate;
                db.SubmitChanges();
            }
        }

        public void StorePatientTicket(Guid patientId, Guid helseClientId, string ticket, string authorizationWardId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var row = UserRow(db, patientId, helseClientId, authorizationWardId);
            row.Ticket = ticket;
            row.TicketDate = clock.Now;
            db.SubmitChanges();
        }

        /// <summary>
        /// The newest ticket stored for the patient with the client on the ward; null when there is none.
        /// </summary>
        public string LoadPatientTicket(Guid patientId, Guid helseClientId, string authorizationWardId)
        {
            return dataContextProvider.GetNewDataContext().HelseIdPatientTokenEntities
                .Where(t => t.PatientId == patientId && t.HelseClientId == helseClientId && (authorizationWardId == null ? t.WardEnhId == null : t.WardEnhId == authorizationWardId) && t.Ticket != null)
                .OrderByDescending(t => t.TicketDate)
                .Select(t => t.Ticket)
                .FirstOrDefault();
        }

        /// <summary>
        /// The current user's tokens for the patient on the ward; null when the user has none.
        /// </summary>
        public PatientTokenInformation LoadPatientTokenInformation(Guid patientId, string authorizationWardId)
        {
            var userId = userInformation.UserId;
            var row = dataContextProvider.GetNewDataContext().HelseIdPatientTokenEntities
                .FirstOrDefault(t => t.PatientId == patientId && (authorizationWardId == null ? t.WardEnhId == null : t.WardEnhId == authorizationWardId) && t.UserId == userId && t.AccessToken != null);
            return row == null
                ? null
                : new PatientTokenInformation
                {
                    PatientId = row.PatientId,
                    HelseIdClientId = row.HelseClientId,
                    AccessToken = row.AccessToken,
                    RefreshToken = row.RefreshToken,
                    AccessTokenExpire = row.AccessTokenExpire,
                    RefreshTokenExpire = row.RefreshTokenExpire,
                    AuthorizationWardId = row.WardEnhId
                };
        }

        public PatientTokenInformation UpdatePatientTokenInformation(PatientTokenInformation patientTokenInformation)
        {
            var db = dataContextProvider.GetNewDataContext();
            var row = UserRow(db, patientTokenInformation.PatientId, patientTokenInformation.HelseIdClientId, patientTokenInformation.AuthorizationWardId);
            row.AccessToken = patientTokenInformation.AccessToken;
            row.RefreshToken = patientTokenInformation.RefreshToken;
            row.AccessTokenExpire = patientTokenInformation.AccessTokenExpire;
            row.RefreshTokenExpire = patientTokenInformation.RefreshTokenExpire;
            db.SubmitChanges();
            return patientTokenInformation;
        }

        private static HelseIdClientConfiguration Convert(HelseIdClientEntity client)
        {
            return new HelseIdClientConfiguration(client.Id, client.ClientId, client.ClientSecret, client.AccessToken, client.AccessTokenExpire);
        }

        /// <summary>
        /// The current user's row for the patient, client and ward; a new one is staged when there is none.
        /// </summary>
        private HelseIdPatientTokenEntity UserRow(FmDataContext db, Guid patientId, Guid helseClientId, string wardEnhId)
        {
            var userId = userInformation.UserId;
            var row = db.HelseIdPatientTokenEntities.FirstOrDefault(t => t.PatientId == patientId && t.HelseClientId == helseClientId && (wardEnhId == null ? t.WardEnhId == null : t.WardEnhId == wardEnhId) && t.UserId == userId);
            if (row == null)
            {
                row = new HelseIdPatientTokenEntity { Id = SequentialGuid.NewGuid(), PatientId = patientId, HelseClientId = helseClientId, WardEnhId = wardEnhId, UserId = userId };
                db.HelseIdPatientTokenEntities.InsertOnSubmit(row);
            }

            return row;
        }
    }
}
