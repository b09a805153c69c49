using System.Collections.Generic;
using IdentityModel.Jwk;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// The provider's issuer, keys and endpoints, as read from its discovery document.
    /// </summary>
    public class ProviderInformation
    {
        public string IssuerName { get; set; }

        public JsonWebKeySet KeySet { get; set; }

        public string AuthorizeEndpoint { get; set; }

        public string TokenEndpoint { get; set; }

        public string EndSessionEndpoint { get; set; }

        public string UserInfoEndpoint { get; set; }

        public IEnumerable<string> TokenEndPointAuthenticationMethods { get; set; }
    }
}
