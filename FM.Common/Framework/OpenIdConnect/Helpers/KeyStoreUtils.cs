using System;
using System.Security.Cryptography;
using IdentityModel;
using IdentityModel.Jwk;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FM.Common.Framework.OpenIdConnect.Helpers
{
    /// <summary>
    /// Keeps each organization's RSA key (the one its self-signed client assertions are signed with)
    /// in the machine's key store, in a key container named by the organization's ENH id.
    /// </summary>
    public static class KeyStoreUtils
    {
        private const string ContainerPrefix = "FM.HelseId.";

        /// <summary>
        /// The secret is the private key as RSA key XML (RSAKeyValue) or as a JSON web key. An
        /// earlier key of the organization is replaced.
        /// </summary>
        public static void ImportKey(string secret, string enhId)
        {
            var parameters = ParseKey(secret);
            DeleteKey(enhId);
            using (var rsa = new RSACryptoServiceProvider(CspParameters(enhId, false)))
            {
                // Asked to be kept only once it holds the imported key, so that no generated key is
                // kept in its place.
                rsa.ImportParameters(parameters);
                rsa.PersistKeyInCsp = true;
            }
        }

        /// <summary>
        /// Makes a new key (RSA, 2048 bits) for the organization, in place of the one it had, and
        /// returns it as a JSON web key: the public part, and the private part too when
        /// includePrivateParameters. The public part is what the identity provider registers.
        /// </summary>
        public static string CreateNewKey(bool includePrivateParameters, string enhId)
        {
            DeleteKey(enhId);
            using (var rsa = new RSACryptoServiceProvider(2048, CspParameters(enhId, false)) { PersistKeyInCsp = true })
            {
                var parameters = rsa.ExportParameters(includePrivateParameters);
                var jwk = new JObject
                {
                    ["kty"] = "RSA",
                    ["n"] = Base64Url.Encode(parameters.Modulus),
                    ["e"] = Base64Url.Encode(parameters.Exponent)
                };
                if (includePrivateParameters)
                {
                    jwk["d"] = Base64Url.Encode(parameters.D);
                    jwk["p"] = Base64Url.Encode(parameters.P);
                    jwk["q"] = Base64Url.Encode(parameters.Q);
                    jwk["dp"] = Base64Url.Encode(parameters.DP);
                    jwk["dq"] = Base64Url.Encode(parameters.DQ);
                    jwk["qi"] = Base64Url.Encode(parameters.InverseQ);
                }
                return jwk.ToString(Formatting.None);
            }
        }

        /// <summary>
        /// The organization's key as RSA key XML, with the private parts when includePrivateParameters;
        /// null when the organization has no key.
        /// </summary>
        public static string GetKeyIfExistsAsXml(string enhId, bool includePrivateParameters)
        {
            using (var rsa = GetKey(enhId))
            {
                return rsa?.ToXmlString(includePrivateParameters);
            }
        }

        /// <summary>
        /// The organization's key; null when it has none.
        /// </summary>
        public static RSACryptoServiceProvider GetKey(string enhId)
        {
            try
            {
                return new RSACryptoServiceProvider(CspParameters(enhId, true)) { PersistKeyInCsp = true };
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        /// <summary>
        /// A key container that is not kept (PersistKeyInCsp false) is deleted when it is cleared.
        /// </summary>
        private static void DeleteKey(string enhId)
        {
            using (var old = new RSACryptoServiceProvider(CspParameters(enhId, false)) { PersistKeyInCsp = false })
            {
                old.Clear();
            }
        }

        private static CspParameters CspParameters(string enhId, bool existingOnly)
        {
            var flags = CspProviderFlags.UseMachineKeyStore;
            if (existingOnly)
            {
                flags |= CspProviderFlags.UseExistingKey;
            }
            return new CspParameters { KeyContainerName = ContainerPrefix + enhId, Flags = flags };
        }

        private static RSAParameters ParseKey(string secret)
        {
            var text = secret.Trim();
            if (text.StartsWith("<"))
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(text);
                    return rsa.ExportParameters(true);
                }
            }

            var jwk = new JsonWebKey(text);
            if (jwk.D == null)
            {
                throw new ArgumentException("The key has no private part", nameof(secret));
            }
            return new RSAParameters
            {
                Modulus = Base64Url.Decode(jwk.N),
                Exponent = Base64Url.Decode(jwk.E),
                D = Base64Url.Decode(jwk.D),
                P = Base64Url.Decode(jwk.P),
                Q = Base64Url.Decode(jwk.Q),
                DP = Base64Url.Decode(jwk.DP),
                DQ = Base64Url.Decode(jwk.DQ),
                InverseQ = Base64Url.Decode(jwk.QI)
            };
        }
    }
}
