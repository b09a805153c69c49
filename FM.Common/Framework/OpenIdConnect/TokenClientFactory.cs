using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using IdentityModel.Client;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// Builds the token client that talks to the provider's token endpoint (from the discovered
    /// provider information) for the options' client.
    /// </summary>
    public static class TokenClientFactory
    {
        public static TokenClient Create(HelseIdClientOptions options)
        {
            var handler = options.BackchannelHandler ?? new HttpClientHandler();
            var client = new HttpClient(handler) { Timeout = options.BackchannelTimeout };
            return new TokenClient(client, new TokenClientOptions
            {
                Address = options.ProviderInformation?.TokenEndpoint,
                ClientId = options.ClientId
            });
        }
    }

    /// <summary>
    /// Token requests whose extra parameters come as an object (for example an anonymous one):
    /// each public property with a value is sent as a parameter of that name.
    /// </summary>
    public static class TokenClientExtensions
    {
        public static Task<TokenResponse> RequestClientCredentialsAsync(this TokenClient client, string scope, object extra)
        {
            return client.RequestClientCredentialsTokenAsync(scope, ToParameters(extra));
        }

        public static Task<TokenResponse> RequestAuthorizationCodeAsync(this TokenClient client, string code, string redirectUri, string codeVerifier, object extra)
        {
            return client.RequestAuthorizationCodeTokenAsync(code, redirectUri, codeVerifier, ToParameters(extra));
        }

        public static Task<TokenResponse> RequestRefreshTokenAsync(this TokenClient client, string refreshToken, object extra)
        {
            return client.RequestRefreshTokenAsync(refreshToken, null, ToParameters(extra));
        }

        public static IDictionary<string, string> ToParameters(object extra)
        {
            var parameters = new Dictionary<string, string>();
            if (extra != null)
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(extra))
                {
                    var value = property.GetValue(extra);
                    if (value != null)
                    {
                        parameters[property.Name] = value.ToString();
                    }
                }
            }
            return parameters;
        }
    }
}
