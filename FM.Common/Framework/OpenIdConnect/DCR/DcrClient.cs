using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace FM.Common.Framework.OpenIdConnect.DCR
{
    /// <summary>
    /// Client of the identity provider's client registration API (the HelseId DCR API, at the
    /// address the server configuration names): registers a client configuration for an
    /// organization and deletes it again. Requests carry the bearer token set last; bodies are JSON,
    /// as the application server's other calls to that API send them (KjRestInterface.SetOrgNumber).
    /// </summary>
    public class DcrClient
    {
        private const string ClientPath = "api/client/";

        private readonly HttpClient httpClient;
        private readonly string clientPath;

        /// <summary>
        /// baseUrl is the API's address; clientPath, when not empty, replaces the path of the client
        /// resource under it.
        /// </summary>
        public DcrClient(string baseUrl, string clientPath)
        {
            httpClient = new HttpClient { BaseAddress = new Uri(baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/") };
            this.clientPath = string.IsNullOrEmpty(clientPath) ? ClientPath : clientPath;
        }

        public void SetBearerToken(string accessToken)
        {
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
        }

        /// <summary>
        /// A refused registration comes back with Error set (the reason given, or the HTTP reason).
        /// </summary>
        public async Task<ClientResponse> StoreClient(ClientRequest client)
        {
            var content = new StringContent(JsonConvert.SerializeObject(client), Encoding.UTF8, "application/json");
            using (var response = await httpClient.PostAsync(clientPath, content))
            {
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    return new ClientResponse { Error = string.IsNullOrWhiteSpace(body) ? response.ReasonPhrase : body };
                }
                return JsonConvert.DeserializeObject<ClientResponse>(body);
            }
        }

        /// <summary>
        /// True and no text when the client configuration was deleted, else false and why.
        /// </summary>
        public async Task<Tuple<bool, string>> DeleteClient(string id)
        {
            using (var response = await httpClient.DeleteAsync(clientPath + Uri.EscapeDataString(id)))
            {
                return response.IsSuccessStatusCode
                    ? Tuple.Create(true, (string)null)
                    : Tuple.Create(false, response.ReasonPhrase);
            }
        }
    }

    /// <summary>A client configuration to register.</summary>
    public class ClientRequest
    {
        public string ClientName { get; set; }
        public Secret[] Secrets { get; set; }
        public bool RequireClientSecret { get; set; }
        public bool AlwaysSendClientClaims { get; set; }
        public List<string> GrantTypes { get; set; }
        public List<string> RedirectUris { get; set; }
        public string LogoutUri { get; set; }
        public string[] AllowedScopes { get; set; }
        public bool AllowAccessTokensViaBrowser { get; set; }
        public bool AlwaysIncludeUserClaimsInIdToken { get; set; }
        public bool AllowOfflineAccess { get; set; }
    }

    /// <summary>A secret of the client: its type (see SecretTypes) and value (for a key, the public key).</summary>
    public class Secret
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }

    /// <summary>The registered client's id, or the error that stopped the registration.</summary>
    public class ClientResponse
    {
        public string ClientId { get; set; }
        public string Error { get; set; }
    }
}
