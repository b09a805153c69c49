/*
 * Talks to an OpenID Connect provider for four jobs: it builds the browser authorize request,
 * exchanges the returned authorization code for tokens, refreshes those tokens, and gets
 * client-credentials tokens. Each token request first fetches the provider's discovery document
 * and takes the issuer from it. That issuer goes into a signed client assertion, which is sent as
 * extra form parameters. UserSignIn and RefreshUserSignIn first check the configuration and cache
 * the provider information on the shared options object, so that object is changed for every
 * holder of it. Most network calls block on their tasks with Result or GetAwaiter().GetResult().
 */
#region

using System;
using IdentityModel.Client;
using System.Threading.Tasks;
using System.Net.Http;
using IClock = FM.Common.Framework.IClock;
using FM.Common.Framework.OpenIdConnect;
using FM.Common.Framework.Logging;

#endregion

namespace VALMEBEX.Common.Framework.OpenIdConnect.Clients
{

    public class HelseIdClient
    {
        private readonly HelseIdClientOptions helseIdClientOptions;
        private readonly IClock clock;
        private readonly ILog log;
        /// <summary>
        /// Sent unchanged as the acr_values parameter of every authorize request that Authorize
        /// builds.
        /// </summary>
        private const string DefaultLoginProvider = "idP:idporten-oidc Level4";
        public string AccessToken;
        public Guid ClientConfigurationId;
        public DateTime? AccessTokenExpire;
        /// <summary>
        /// Read only when the signing method is RsaSecurityKey, where it goes into the client
        /// assertion.
        /// </summary>
        public string organizationEnhId;

        /// <summary>
        /// Keeps the options by reference, so provider information cached later by
        /// EnsureProviderInformation is written onto the caller's instance.
        /// </summary>
        public HelseIdClient(HelseIdClientOptions helseIdClientOptions, IClock clock, string accessToken, DateTime? accessTokenExpire, Guid clientConfigurationId, string organizationEnhId, ILog log)
        {
            this.helseIdClientOptions = helseIdClientOptions;
            this.clock = clock;
            this.organizationEnhId = organizationEnhId;
            this.log = log;
            AccessToken = accessToken;
            ClientConfigurationId = clientConfigurationId;
            AccessTokenExpire = accessTokenExpire;
        }

        /// <summary>
        /// Leaves AccessToken and AccessTokenExpire null and ClientConfigurationId as Guid.Empty.
        /// </summary>
        public HelseIdClient(HelseIdClientOptions helseIdClientOptions, IClock clock, string organizationEnhId, ILog log)
        {
            this.helseIdClientOptions = helseIdClientOptions;
            this.clock = clock;
            this.organizationEnhId = organizationEnhId;
            this.log = log;
        }

        /// <summary>
        /// Runs fully synchronously. A failed discovery throws, but a failed token request comes
        /// back inside the returned TokenResponse, with IsError set, rather than as an exception.
        /// </summary>
        public TokenResponse ClientCredentialsSignIn(string authorizationWard)
        {
            var disco = GetDiscoveryDocument(helseIdClientOptions.Authority);

            if (disco.IsError) throw new Exception(disco.Error);

            // A ward argument that is null, empty or whitespace falls back to the ward id in the
            // options' AuthorizationDetails.
            var authorizationWardId = !string.IsNullOrWhiteSpace(authorizationWard) ? authorizationWard : AuthorizationDetails.GetWardId(helseIdClientOptions?.AuthorizationDetails);
            var extraParameters = GetBackChannelExtraParameters(disco, authorizationWardId);
            // Only ClientId is set on the token client, so the client proves its identity through
            // the client_assertion fields in extraParameters. The token endpoint comes from this
            // fresh discovery, not from cached provider information.
            var tokenResult = new TokenClient(new HttpClient(), new TokenClientOptions { Address = disco.TokenEndpoint, ClientId = helseIdClientOptions.ClientId })
                .RequestClientCredentialsAsync(helseIdClientOptions.Scope, extraParameters)
                .GetAwaiter().GetResult();

            return tokenResult;
        }

        /// <summary>
        /// Problems with the callback data or the token response come back as a LoginResult
        /// carrying an error. Configuration or discovery failures throw instead.
        /// EnsureConfiguration runs first, so a hybrid flow that allows unsigned identity tokens is
        /// rejected before any parsing or network call.
        /// </summary>
        public async Task<LoginResult> UserSignIn(string authorizationData, string authorizationCodeVerifier, string redirectUri, string authorizationWard)
        {
            await EnsureConfiguration();

            var authorizeResponse = new AuthorizeResponse(authorizationData);
            if (authorizeResponse.IsError) return new LoginResult(authorizeResponse.Error);
            if (string.IsNullOrEmpty(authorizeResponse.Code)) return new LoginResult("Missing authorization code.");
            if (string.IsNullOrEmpty(authorizeResponse.State)) return new LoginResult("Missing state.");
            // In hybrid flow the identity token must already be in the front-channel response, not
            // only in the later token response.
            if (helseIdClientOptions.Flow == HelseIdClientOptions.AuthenticationFlow.Hybrid && string.IsNullOrEmpty(authorizeResponse.IdentityToken))
                return new LoginResult("Missing identity token.");

            var tokenClient = TokenClientFactory.Create(helseIdClientOptions);

            var discoveryResponse = GetDiscoveryDocument(helseIdClientOptions.Authority);

            if (discoveryResponse.IsError) throw new Exception(discoveryResponse.Error);

            // Uses IsNullOrEmpty here, unlike ClientCredentialsSignIn, so a whitespace-only ward
            // is passed on as given.
            var authorizationWardId = !string.IsNullOrEmpty(authorizationWard) ? authorizationWard : AuthorizationDetails.GetWardId(helseIdClientOptions?.AuthorizationDetails);
            var helseIdExtraParameters = GetBackChannelExtraParameters(discoveryResponse, authorizationWardId);
            // Blocks on the task. An exception in the request surfaces wrapped in an
            // AggregateException, and the ?. only guards against a null task.
            var tokenResponse = tokenClient.RequestAuthorizationCodeAsync(authorizeResponse.Code, redirectUri, authorizationCodeVerifier, helseIdExtraParameters)?.Result;
            if (tokenResponse == null) return new LoginResult("Missing token from authorization code request.");
            if (tokenResponse.IsError) return new LoginResult(tokenResponse.Error);
            
            // Expiry uses the local clock. For example, ExpiresIn 3600 read at 10:00 gives 11:00.
            // The two clock.Now reads are separate and may differ slightly.
            var loginResult = new LoginResult
            {
                AccessToken = tokenResponse.AccessToken,
                RefreshToken = tokenResponse.RefreshToken,
                AccessTokenExpiration = clock.Now.AddSeconds(tokenResponse.ExpiresIn),
                IdentityToken = tokenResponse.IdentityToken,
                AuthenticationTime = clock.Now
            };

            // A refresh handler is attached only when the provider returned a refresh token, and
            // it gets its own token client instance.
            if (!string.IsNullOrWhiteSpace(loginResult.RefreshToken))
            {
                loginResult.RefreshTokenHandler = new RefreshTokenHandler(TokenClientFactory.Create(helseIdClientOptions), loginResult.RefreshToken, loginResult.AccessToken, helseIdClientOptions.RefreshTokenInnerHttpHandler);
            }
            return loginResult;
        }

        /// <summary>
        /// Builds its result the same way as UserSignIn, so AuthenticationTime here is the time of
        /// the refresh, not of the original login. The ward goes to GetBackChannelExtraParameters
        /// unchanged, and that method applies the options fallback.
        /// </summary>
        public async Task<LoginResult> RefreshUserSignIn(string refreshToken, string authorizationWard)
        {
            await EnsureConfiguration();

            var tokenClient = TokenClientFactory.Create(helseIdClientOptions);
            
            var discoveryResponse = GetDiscoveryDocument(helseIdClientOptions.Authority);
            if (discoveryResponse.IsError) throw new Exception(discoveryResponse.Error);

            var helseIdExtraParameters = GetBackChannelExtraParameters(discoveryResponse, authorizationWard);
            var tokenResponse = tokenClient.RequestRefreshTokenAsync(refreshToken, helseIdExtraParameters)?.Result;
            if (tokenResponse.IsError) return new LoginResult(tokenResponse.Error);

            var loginResult = new LoginResult
            {
                AccessToken = tokenResponse.AccessToken,
                RefreshToken = tokenResponse.RefreshToken,
                AccessTokenExpiration = clock.Now.AddSeconds(tokenResponse.ExpiresIn),
                IdentityToken = tokenResponse.IdentityToken,
                AuthenticationTime = clock.Now
            };

            if (!string.IsNullOrWhiteSpace(loginResult.RefreshToken))
            {
                loginResult.RefreshTokenHandler = new RefreshTokenHandler(TokenClientFactory.Create(helseIdClientOptions), loginResult.RefreshToken, loginResult.AccessToken, helseIdClientOptions.RefreshTokenInnerHttpHandler);
            }
            return loginResult;
        }

        /// <summary>
        /// The discovery document is only checked for errors. A failure throws before
        /// AuthorizeClient builds the request, which carries the front-channel parameters.
        /// </summary>
        public async Task<AuthorizeResult> Authorize()
        {
            var oidcAutorizeClient = new AuthorizeClient(helseIdClientOptions);

            var disco = await  OidcDiscoveryHelper.GetDiscoveryDocument(helseIdClientOptions.Authority);
            if (disco.IsError) throw new Exception(disco.Error);

            var authorizeResult =await oidcAutorizeClient.AuthorizeAsync(log, GetFrontChannelExtraParameters());

            return authorizeResult;
        }

        /// <summary>
        /// Must finish before any token request in the user flows, because it both rejects unsafe
        /// hybrid settings and fills ProviderInformation.
        /// </summary>
        private async Task EnsureConfiguration()
        {
            if (helseIdClientOptions.Flow == HelseIdClientOptions.AuthenticationFlow.Hybrid && !helseIdClientOptions.Policy.RequireIdentityTokenSignature)
            {
                throw new InvalidOperationException("Allowing unsigned identity tokens is not allowed for hybrid flow");
            }

            await EnsureProviderInformation();
        }

        /// <summary>
        /// Fetches discovery only once per options instance. Later calls skip the fetch but still
        /// run the checks below, including on provider information that was set by hand.
        /// </summary>
        private async Task EnsureProviderInformation()
        {
            if (helseIdClientOptions.ProviderInformation == null)
            {
                // Unlike GetDiscoveryDocument, this fetch uses the options' backchannel handler,
                // timeout and discovery policy, with a plain HttpClientHandler when no handler is
                // set.
                var discoveryClient = new HttpClient(helseIdClientOptions.BackchannelHandler ?? new HttpClientHandler())
                {
                    Timeout = helseIdClientOptions.BackchannelTimeout
                };

                var discoveryResponse = await discoveryClient.GetDiscoveryDocumentAsync(new DiscoveryDocumentRequest { Address = helseIdClientOptions.Authority, Policy = helseIdClientOptions.Policy.Discovery });
                if (discoveryResponse.IsError)
                {
                    // Only a document that could not be read keeps the underlying exception as the
                    // inner exception.
                    if (discoveryResponse.ErrorType == ResponseErrorType.Exception)
                    {
                        throw new InvalidOperationException("Error loading discovery document: " + discoveryResponse.Error,
                            discoveryResponse.Exception);
                    }

                    throw new InvalidOperationException("Error loading discovery document: " + discoveryResponse.Error);
                }

                helseIdClientOptions.ProviderInformation = new ProviderInformation
                {
                    IssuerName = discoveryResponse.Issuer,
                    KeySet = discoveryResponse.KeySet,
                    AuthorizeEndpoint = discoveryResponse.AuthorizeEndpoint,
                    TokenEndpoint = discoveryResponse.TokenEndpoint,
                    EndSessionEndpoint = discoveryResponse.EndSessionEndpoint,
                    UserInfoEndpoint = discoveryResponse.UserInfoEndpoint,
                    TokenEndPointAuthenticationMethods = discoveryResponse.TokenEndpointAuthenticationMethodsSupported
                };
            }

            // The checks throw in a fixed order, so only the first missing item is reported.
            if (string.IsNullOrEmpty(helseIdClientOptions.ProviderInformation.IssuerName))
            {
                throw new InvalidOperationException("Issuer name is missing in provider information");
            }

            if (string.IsNullOrEmpty(helseIdClientOptions.ProviderInformation.AuthorizeEndpoint))
            {
                throw new InvalidOperationException("Authorize endpoint is missing in provider information");
            }

            if (string.IsNullOrEmpty(helseIdClientOptions.ProviderInformation.TokenEndpoint))
            {
                throw new InvalidOperationException("Token endpoint is missing in provider information");
            }

            if (helseIdClientOptions.ProviderInformation.KeySet == null)
            {
                throw new InvalidOperationException("Key set is missing in provider information");
            }
        }

        /// <summary>
        /// Returns an anonymous object whose property names become form field names on the token
        /// request. No shown caller passes token, so authorization_details is null in all of them.
        /// </summary>
        private object GetBackChannelExtraParameters(DiscoveryDocumentResponse disco, string authorizationWardId, string token = null)
        {
            ClientAssertion clientAssertion = null;
            // Repeats the ward fallback with IsNullOrEmpty, so every caller ends with a ward id
            // even when it passed none.
            authorizationWardId = !string.IsNullOrEmpty(authorizationWardId) ? authorizationWardId : AuthorizationDetails.GetWardId(helseIdClientOptions?.AuthorizationDetails);

            // The signing method can match at most one of the two branches. Any other value leaves
            // clientAssertion null, and then both assertion fields are sent as null.
            if (helseIdClientOptions.SigningMethod == JwtGenerator.SigningMethod.RsaSecurityKey)
            {
                clientAssertion = ClientAssertion.CreateWithRsaKeys(helseIdClientOptions.ClientId, disco.Issuer, organizationEnhId, authorizationWardId);
            }

            // The enterprise-certificate assertion takes the certificate thumbprint in place of
            // organizationEnhId.
            if (helseIdClientOptions.SigningMethod == JwtGenerator.SigningMethod.X509EnterpriseSecurityKey)
            {
                clientAssertion = ClientAssertion.CreateWithEnterpriseCertificate(helseIdClientOptions.ClientId, disco.Issuer, helseIdClientOptions.CertificateThumbprint, authorizationWardId);
            }

            object backChannelExtraParameters =
          new
              {
                  authorization_details = token,
                  client_assertion = clientAssertion?.client_assertion,
                  client_assertion_type = clientAssertion?.client_assertion_type
              };

            return backChannelExtraParameters;
        }

        /// <summary>
        /// prompt=login asks the provider to authenticate the user again even when a session
        /// already exists.
        /// </summary>
        private static object GetFrontChannelExtraParameters()
        {
            object frontChannelExtraParameters =
              new
              {
                  acr_values =  $"{DefaultLoginProvider}",
                  prompt = "login"
              };

            return frontChannelExtraParameters;
        }

        /// <summary>
        /// Fetches a fresh document on every call and blocks until it arrives. It uses the default
        /// HttpClient and discovery policy, not the options' backchannel handler, policy or timeout.
        /// </summary>
        public static DiscoveryDocumentResponse GetDiscoveryDocument(string authority)
        {
            // A new HttpClient is made per call. GetAwaiter().GetResult() rethrows the original
            // exception rather than wrapping it in an AggregateException.
            var discoveryResponse = new HttpClient()
                .GetDiscoveryDocumentAsync(authority)
                .GetAwaiter()
                .GetResult();
            return discoveryResponse;
        }
    }

}
