/*
 * Keeps the current access and refresh token in its own fields, so every request sent through the
 * same instance carries the latest access token; new tokens are asked of the token client only
 * after a 401 answer, and the inner handler is a new HttpClientHandler when none is given.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// A message handler that sends the access token as bearer token and, when the server answers
    /// 401 (the token has run out), renews it with the refresh token and sends the request once more.
    /// </summary>
    public class RefreshTokenHandler : DelegatingHandler
    {
        private readonly TokenClient tokenClient;
        private string refreshToken;
        private string accessToken;

        public RefreshTokenHandler(TokenClient tokenClient, string refreshToken, string accessToken, HttpMessageHandler innerHandler = null)
        {
            this.tokenClient = tokenClient;
            this.refreshToken = refreshToken;
            this.accessToken = accessToken;
            InnerHandler = innerHandler ?? new HttpClientHandler();
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            var response = await base.SendAsync(request, cancellationToken);
            if (response.StatusCode != HttpStatusCode.Unauthorized)
            {
                return response;
            }

            // When the refresh fails, the first 401 answer goes back to the caller and both tokens
            // stay as they were.
            var tokenResponse = await tokenClient.RequestRefreshTokenAsync(refreshToken, null, null, cancellationToken);
            if (tokenResponse.IsError)
            {
                return response;
            }

            accessToken = tokenResponse.AccessToken;
            // A token response without a refresh token leaves the old one in use for the next
            // renewal.
            if (!string.IsNullOrEmpty(tokenResponse.RefreshToken))
            {
                refreshToken = tokenResponse.RefreshToken;
            }
            response.Dispose();
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            // The retry is sent only once; a second 401 is returned as it is.
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
