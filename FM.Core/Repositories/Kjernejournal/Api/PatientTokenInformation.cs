/*
 * Carries a patient's stored HelseId access and refresh tokens with their expiry times, or, when
 * only NeedsHelseIdAuthentication is set, signals that the user must sign in again.
 */
using System;

namespace FM.Core.Repositories.Kjernejournal.Api
{
    public class PatientTokenInformation
    {
        public Guid PatientId { get; set; }
        public Guid HelseIdClientId { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime? AccessTokenExpire { get; set; }
        public DateTime? RefreshTokenExpire { get; set; }
        public bool NeedsHelseIdAuthentication { get; set; }
        public string AuthorizationWardId { get; set; }
    }
}
