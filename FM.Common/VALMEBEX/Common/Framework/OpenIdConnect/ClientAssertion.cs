using System;
using System.Security.Cryptography.X509Certificates;
using IdentityModel;
using FM.Common.Framework.OpenIdConnect;
using FM.Common.Framework.OpenIdConnect.Helpers;

namespace VALMEBEX.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// The client_assertion and client_assertion_type that a back-channel request to the identity
    /// provider carries to prove which client sends it (private_key_jwt). The names are the request
    /// parameters' own. It stands in HelseIdClient's enclosing namespace, so that HelseIdClient finds it
    /// before IdentityModel's ClientAssertion.
    /// </summary>
    public class ClientAssertion
    {
        public const string JwtBearerType = "urn:ietf:params:oauth:client-assertion-type:jwt-bearer";

        public string client_assertion { get; private set; }

        public string client_assertion_type { get; private set; }

        /// <summary>
        /// Signed with the organization's own RSA key from the key store (see KeyStoreUtils).
        /// </summary>
        public static ClientAssertion CreateWithRsaKeys(string clientId, string audience, string organizationEnhId, string authorizationWardId)
        {
            using (var key = KeyStoreUtils.GetKey(organizationEnhId))
            {
                if (key == null)
                {
                    throw new InvalidOperationException($"No key is stored for the organization with EnhId [{organizationEnhId}]");
                }
                return Create(JwtGenerator.Generate(key, clientId, audience, AuthorizationDetails.GetDetails(authorizationWardId)));
            }
        }

        /// <summary>
        /// Signed with the enterprise certificate of the given thumbprint, looked up in the machine's
        /// and then the user's personal certificate store.
        /// </summary>
        public static ClientAssertion CreateWithEnterpriseCertificate(string clientId, string audience, string certificateThumbprint, string authorizationWardId)
        {
            var certificate = FindCertificate(StoreLocation.LocalMachine, certificateThumbprint)
                              ?? FindCertificate(StoreLocation.CurrentUser, certificateThumbprint);
            if (certificate == null)
            {
                throw new InvalidOperationException($"No certificate with thumbprint [{certificateThumbprint}] was found");
            }

            using (var key = certificate.GetRSAPrivateKey())
            {
                return Create(JwtGenerator.Generate(key, clientId, audience, AuthorizationDetails.GetDetails(authorizationWardId),
                    certificate.Thumbprint, Base64Url.Encode(certificate.GetCertHash())));
            }
        }

        private static ClientAssertion Create(string jwt)
        {
            return new ClientAssertion { client_assertion = jwt, client_assertion_type = JwtBearerType };
        }

        private static X509Certificate2 FindCertificate(StoreLocation location, string thumbprint)
        {
            var store = new X509Store(StoreName.My, location);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                var found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint ?? string.Empty, false);
                return found.Count > 0 ? found[0] : null;
            }
            finally
            {
                store.Close();
            }
        }
    }
}
