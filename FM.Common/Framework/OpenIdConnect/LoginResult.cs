using System;
using System.Net.Http;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// Outcome of a user sign-in (or a refresh of one) at the identity provider: the tokens and
    /// when they were issued, or the error that stopped the sign-in.
    /// </summary>
    public class LoginResult
    {
        public LoginResult()
        {
        }

        public LoginResult(string error)
        {
            Error = error;
        }

        public bool IsError => !String.IsNullOrWhiteSpace(Error);
        public string Error { get; set; }

        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string IdentityToken { get; set; }
        public DateTime AccessTokenExpiration { get; set; }
        public DateTime AuthenticationTime { get; set; }

        /// <summary>
        /// Set only when a refresh token came back: a message handler that sends the access token
        /// and renews it with the refresh token when it has run out.
        /// </summary>
        public HttpMessageHandler RefreshTokenHandler { get; set; }
    }
}
