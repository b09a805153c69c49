/*
 * Builds client registration requests and sends them to the DCR API named in the settings, and
 * deletes registered clients by id. The string CreateClient overload turns a space-separated grant
 * type string and one redirect URI into lists, then forwards to the list overload. Every call sets
 * the bearer token on the one client instance held by the service, so a token must be passed on
 * each call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FM.Common.Framework.OpenIdConnect.DCR;
using FM.Common.Framework.OpenIdConnect.Helpers;

namespace FM.Core.Repositories.Kjernejournal.Api
{
    public class DcrService
    {
        private readonly DcrClient client;

        public DcrService(DcrServiceSettings settings)
        {
            this.client = new DcrClient(settings.DcrApi, "");
        }

        public async Task<ClientResponse> CreateClient(string accessToken, string grantType, string redirectUri, string logoutUri,
            string[] allowedScopes, string organizationName, string organizationEnhId)
        {
            // A null grant type stays null. Otherwise "client_credentials authorization_code"
            // splits into two entries; doubled spaces would give empty entries.
            var grantTypes = grantType == null ? null : new List<string>(grantType.Split(' '));
            return await CreateClient(accessToken, grantTypes, new List<string>{redirectUri}, logoutUri, allowedScopes, organizationName, organizationEnhId);
        }

        public async Task<ClientResponse> CreateClient(string accessToken, List<string> grantTypes, List<string> redirectUris, string logoutUri,
            string[] allowedScopes, string organizationName, string organizationEnhId)
        {
          
            var client = new ClientRequest
            {
                ClientName = string.Format("FM - {0} ({1})", organizationName, organizationEnhId),
                Secrets = new []
                {
                    new Secret
                    {
                        Type = "private_key_jwt:RsaPrivateKeyJwtSecret",
                        Value = KeyStoreUtils.CreateNewKey(false, organizationEnhId)
                    }
                },
                RequireClientSecret = false,
                AlwaysSendClientClaims = true,
                GrantTypes = grantTypes,
                RedirectUris = redirectUris,
                LogoutUri = logoutUri,
                AllowedScopes = allowedScopes,
                AllowAccessTokensViaBrowser = true,
                AlwaysIncludeUserClaimsInIdToken = true,
                AllowOfflineAccess = true
            };

            // The token is set just before sending, so the request carries the token of this call.
            this.client.SetBearerToken(accessToken);

            return await this.client.StoreClient(client);
        }

        public async Task<Tuple<bool, string>> DeleteClient(string id, string accessToken)
        {
            this.client.SetBearerToken(accessToken);
            
            return await this.client.DeleteClient(id);
        }
    }
}
