using System;
using System.Net.Http;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// How a HelseIdClient talks to the identity provider: where it is, who the client is, which
    /// flow and response mode the sign-in uses, and how the client proves itself (signing method,
    /// certificate). The provider information is filled from the discovery document on first use
    /// and then kept here, so clients built from the same options share it.
    /// </summary>
    public class HelseIdClientOptions
    {
        public enum AuthenticationFlow
        {
            AuthorizationCode,
            CodeFlow,
            Hybrid
        }

        public enum AuthorizeResponseMode
        {
            Query,
            FormPost
        }

        /// <summary>
        /// The provider's address; must be the same as its issuer.
        /// </summary>
        public string Authority { get; set; }

        public string ClientId { get; set; }

        public string RedirectUri { get; set; }

        public string Scope { get; set; }

        public bool FilterClaims { get; set; }

        public AuthenticationFlow Flow { get; set; } = AuthenticationFlow.AuthorizationCode;

        public AuthorizeResponseMode ResponseMode { get; set; } = AuthorizeResponseMode.Query;

        public JwtGenerator.SigningMethod SigningMethod { get; set; }

        /// <summary>
        /// Thumbprint of the certificate that signs the client assertion, for the certificate
        /// signing methods.
        /// </summary>
        public string CertificateThumbprint { get; set; }

        /// <summary>
        /// The authorization_details (JSON) that name the ward the sign-in is for; null for none.
        /// </summary>
        public string AuthorizationDetails { get; set; }

        /// <summary>
        /// The browser that shows the provider's login page.
        /// </summary>
        public IBrowser Browser { get; set; }

        public Policy Policy { get; set; } = new Policy();

        /// <summary>
        /// Null until discovery has run (or set up front).
        /// </summary>
        public ProviderInformation ProviderInformation { get; set; }

        public HttpMessageHandler BackchannelHandler { get; set; }

        public TimeSpan BackchannelTimeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>
        /// The handler that the refresh token handler sends through; null for the default.
        /// </summary>
        public HttpMessageHandler RefreshTokenInnerHttpHandler { get; set; }
    }
}
