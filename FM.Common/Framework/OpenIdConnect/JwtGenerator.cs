using System;
using System.Security.Cryptography;
using System.Text;
using IdentityModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// Builds the signed JWT (RS256) that a client hands the identity provider as its client
    /// assertion (private_key_jwt): issuer and subject are the client id, the audience is the
    /// provider's issuer, and the token lives for one minute.
    /// </summary>
    public static class JwtGenerator
    {
        /// <summary>
        /// How the client assertion is signed: with the organization's own RSA key (self-signed) or
        /// with its enterprise certificate. SelfSigned and Certificate are the older names of the same
        /// two methods.
        /// </summary>
        public enum SigningMethod
        {
            RsaSecurityKey,
            X509EnterpriseSecurityKey,
            SelfSigned = RsaSecurityKey,
            Certificate = X509EnterpriseSecurityKey
        }

        private const int LifetimeInSeconds = 60;

        /// <summary>
        /// authorizationDetails (JSON, see AuthorizationDetails) becomes the authorization_details
        /// claim when given. keyId and x5t go in the header when given.
        /// </summary>
        public static string Generate(RSA key, string clientId, string audience, string authorizationDetails, string keyId = null, string x5t = null)
        {
            var header = new JObject { ["alg"] = "RS256", ["typ"] = "JWT" };
            if (!string.IsNullOrEmpty(keyId)) header["kid"] = keyId;
            if (!string.IsNullOrEmpty(x5t)) header["x5t"] = x5t;

            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var payload = new JObject
            {
                [JwtClaimTypes.Issuer] = clientId,
                [JwtClaimTypes.Subject] = clientId,
                [JwtClaimTypes.Audience] = audience,
                [JwtClaimTypes.JwtId] = Guid.NewGuid().ToString("N"),
                [JwtClaimTypes.IssuedAt] = now,
                [JwtClaimTypes.NotBefore] = now,
                [JwtClaimTypes.Expiration] = now + LifetimeInSeconds
            };
            if (!string.IsNullOrWhiteSpace(authorizationDetails))
            {
                payload[JwtAuthorizationDetailsConstants.BaseName] = JToken.Parse(authorizationDetails);
            }

            var signingInput = Encode(header) + "." + Encode(payload);
            var signature = key.SignData(Encoding.ASCII.GetBytes(signingInput), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return signingInput + "." + Base64Url.Encode(signature);
        }

        private static string Encode(JObject part)
        {
            return Base64Url.Encode(Encoding.UTF8.GetBytes(part.ToString(Formatting.None)));
        }
    }
}
