/*
 * Obtains and caches HelseId tokens and Kjernejournal patient tickets for the current institution.
 * GetClient builds a HelseId client from the institution's stored client configuration and is used
 * by the client-credentials, user-token and ticket paths. User tokens are read from the
 * repository, refreshed with a refresh token when the access token has expired, or fetched anew
 * with an authorization code, and every successful result is written back. Patient tickets are
 * looked up locally first and otherwise requested from Helseindikator with a client-credentials
 * token, then stored. Outgoing Helseindikator calls are logged as request/response pairs, and
 * progress is traced through LogVerboseMessage.
 */
using System;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Common.Framework.OpenIdConnect;
using FM.Common.Utilities;
using FM.Core.Framework.Logging;
using Newtonsoft.Json;
using VALMEBEX.Common.Framework.OpenIdConnect.Clients;
using HelseindikatorRequest = FM.Core.Repositories.Helseindikator.HelseindikatorRequest;
using HelseindikatorRequestSamtykke = FM.Core.Repositories.Helseindikator.HelseindikatorRequestSamtykke;
using HelseindikatorResponse = FM.Core.Repositories.Helseindikator.HelseindikatorResponse;
using HelseindikatorClient = FM.Core.Repositories.Helseindikator.HelseindikatorClient;

namespace FM.Core.Repositories.Kjernejournal.Api
{
    public class HelseIdTokenManager: IHelseIdTokenManager
    {
        private readonly IServerConfiguration serverConfiguration;
        private readonly IHelseIdRepository helseIdRepository;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository;
        private readonly ILog log;
        private readonly IClock clock;

        public HelseIdTokenManager(
            IServerConfiguration serverConfiguration,
            IHelseIdRepository helseIdRepository,
            IInstitutionInformation institutionInformation,
            IClock clock,
            IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository,
            ILog log)
        {
            this.serverConfiguration = serverConfiguration;
            this.helseIdRepository = helseIdRepository;
            this.institutionInformation = institutionInformation;
            this.clock = clock;
            this.outgoingSynchronousMessageLogRepository = outgoingSynchronousMessageLogRepository;
            this.log = log;
        }

        /// <summary>
        /// The scope varies by caller: client-authentication scope for client credentials and
        /// tickets, user-authentication scope for patient tokens. authorizationWardId only feeds
        /// AuthorizationDetails and may be null.
        /// </summary>
        private HelseIdClient GetClient(string scope, string authorizationWardId = null)
        {
            // Setup a new helseIdClient, using the stored HelseId client configuration of the current institution.
            Institution institution = institutionInformation.GetCurrentInstitution();
            HelseIdClientConfiguration helseIdClientConfiguration = helseIdRepository.LoadHelseIdConfiguration(institution.OrganizationHierarchyId);

            // Without a stored configuration no client can be built, so a missing configuration is
            // reported as an ArgumentException naming the institution's RshId.
            if (helseIdClientConfiguration == null)
            {
                throw new ArgumentException($"Institution with RshId [{institution.RshId}] has no valid HelseId client configuration");
            }

            var helseIdClientOptions = new HelseIdClientOptions
            {
                // Must be same as issuer.
                Authority = serverConfiguration.HelseIdBaseAddress,
                ClientId = institution.HelseIdClientConfiguration.ClientId,
                RedirectUri = institution.HelseIdRedirectUri,
                Scope = scope,
                FilterClaims = false, // Filter the returned claims.
                Flow = HelseIdClientOptions.AuthenticationFlow.CodeFlow,
                ResponseMode = HelseIdClientOptions.AuthorizeResponseMode.Query,
                SigningMethod = JwtGenerator.SigningMethod.SelfSigned,
                AuthorizationDetails = AuthorizationDetails.GetDetails(authorizationWardId)
            };

            LogVerboseMessage("GetClient", $"Instantiating new client with: Authority={serverConfiguration.HelseIdBaseAddress}, RedirectUri={institution.HelseIdRedirectUri} and HelseIdClient id={institution.HelseIdClientConfiguration.ClientId}");
            // The client receives the stored access token, its expiry and the configuration id, so
            // it starts from what the repository already holds for this configuration.
            return new HelseIdClient(helseIdClientOptions, clock, helseIdClientConfiguration.AccessToken, helseIdClientConfiguration.AccessTokenExpire, helseIdClientConfiguration.ClientConfigurationId, institution.EnhId, log);
        }

        public string GetClientCredentialsAccessToken(string authorizationWardId)
        {
            // The ward id is passed both when building the client's AuthorizationDetails and to
            // the sign-in itself.
            var tokenResponse = GetClient(serverConfiguration.HelseIdClientAuthenticationScope, authorizationWardId).ClientCredentialsSignIn(authorizationWardId);
            LogVerboseMessage("GetClientCredentialsAccessToken", $"Using new access token for client (expires in: {tokenResponse?.ExpiresIn})");
            // Returns null when the sign-in yields no response, so callers must handle a missing
            // token.
            return tokenResponse?.AccessToken;
        }

        private void StoreClientCredentialsAccessToken(Guid clientConfigurationId, string accessToken, int? secondsToExpiration)
        {
            // When no lifetime is given, one hour (3600 seconds) is assumed; for example, with a
            // null lifetime at 12:00 the expiry is stored as 13:00, and with 300 seconds as 12:05.
            helseIdRepository.StoreClientAccessToken(clientConfigurationId, accessToken, clock.Now.AddSeconds(secondsToExpiration ?? 3600));
        }

        /// <summary>
        /// Returns either usable tokens or an object with only NeedsHelseIdAuthentication set.
        /// forceTokenUpdate skips the stored tokens and exchanges authorizationData and
        /// authorizationCodeVerifier for new ones; otherwise those two arguments are ignored.
        /// </summary>
        public PatientTokenInformation GetUserAccessAndRefreshTokens(Guid patientId, string authorizationData, string authorizationCodeVerifier, string authorizationWardId, bool forceTokenUpdate)
        {
            if (!forceTokenUpdate)
            {
                LogVerboseMessage("GetUserAccessAndRefreshTokens", $"Attempt to use stored tokens");
                var patientTokenInformation = helseIdRepository.LoadPatientTokenInformation(patientId, authorizationWardId);

                if (patientTokenInformation == null)
                {
                    LogVerboseMessage("GetUserAccessAndRefreshTokens", "No access or refresh token information found. Returning (re-)authentication required");
                    return new PatientTokenInformation
                    {
                        NeedsHelseIdAuthentication = true
                    };
                }

                // A missing access-token expiry counts as expired. For example, access expired at
                // 10:00, now 10:05, refresh expiring at 18:00: the refresh branch runs. If the
                // refresh token had expired at 10:00, re-authentication would be required instead.
                if (patientTokenInformation.AccessTokenExpire == null || patientTokenInformation.AccessTokenExpire.Value < clock.Now)
                {
                    if (patientTokenInformation.RefreshTokenExpire == null || patientTokenInformation.RefreshTokenExpire.Value < clock.Now)
                    {
                        LogVerboseMessage("GetUserAccessAndRefreshTokens", $"Refresh token missing or expired({patientTokenInformation.RefreshTokenExpire}). Returning (re-)authentication required");
                        return new PatientTokenInformation
                        {
                            NeedsHelseIdAuthentication = true
                        };
                    }

                    LogVerboseMessage("GetUserAccessAndRefreshTokens", "Refreshing access token");
                    // Passing null code data with a refresh token makes
                    // LoadAndStoreAccessAndRefreshTokens take the refresh path.
                    return LoadAndStoreAccessAndRefreshTokens(null, null, patientTokenInformation.RefreshToken, patientId, authorizationWardId);
                }

                // An access token that has not expired is returned as stored, without contacting
                // HelseId.
                return patientTokenInformation;
            }

            return LoadAndStoreAccessAndRefreshTokens(authorizationData, authorizationCodeVerifier, null, patientId, authorizationWardId);
        }

        /// <summary>
        /// A non-blank refreshToken selects RefreshUserSignIn; otherwise the authorization code and
        /// verifier are exchanged through UserSignIn. A failed refresh asks for re-authentication,
        /// while a failed code exchange throws.
        /// </summary>
        private PatientTokenInformation LoadAndStoreAccessAndRefreshTokens(string authorizationData, string authorizationCodeVerifier, string refreshToken, Guid patientId, string authorizationWardId)
        {
            LogVerboseMessage("LoadAndStoreAccessAndRefreshTokens", "Acquiring/refreshing access token");
            var client = GetClient(serverConfiguration.HelseIdUserAuthenticationScope);
            var institution = institutionInformation.GetCurrentInstitution();
            var loginTask = string.IsNullOrWhiteSpace(refreshToken) ? client.UserSignIn(authorizationData, authorizationCodeVerifier, institution.HelseIdRedirectUri, authorizationWardId) : client.RefreshUserSignIn(refreshToken, authorizationWardId);
            // Blocks until the sign-in completes; a faulted task makes Wait throw an
            // AggregateException wrapping the failure.
            loginTask.Wait();

            var loginResult = loginTask?.Result;

            if (!string.IsNullOrWhiteSpace(loginResult?.AccessToken))
            {
                LogVerboseMessage("LoadAndStoreAccessAndRefreshTokens", "New access token acquired");
                // The refresh-token expiry is computed from the authentication time rather than
                // from now. For example, authenticated at 08:00 with a lifetime setting of 10
                // gives a refresh expiry of 18:00. The repository's returned object is what the
                // caller gets.
                return helseIdRepository.UpdatePatientTokenInformation(new PatientTokenInformation()
                {
                    HelseIdClientId = client.ClientConfigurationId,
                    PatientId = patientId,
                    AccessTokenExpire = loginResult?.AccessTokenExpiration,
                    RefreshTokenExpire = loginResult?.AuthenticationTime.AddHours(serverConfiguration.HelseIdRefreshTokenLifetime),
                    AccessToken = loginResult?.AccessToken,
                    RefreshToken = loginResult?.RefreshToken,
                    AuthorizationWardId = authorizationWardId
                });
            }

            // Only the refresh path degrades to a re-authentication request, because the user can
            // sign in again interactively.
            if (!string.IsNullOrWhiteSpace(refreshToken))
            {
                LogVerboseMessage("LoadAndStoreAccessAndRefreshTokens", "Returning (re-)authentication requirement");
                return new PatientTokenInformation()
                {
                    NeedsHelseIdAuthentication = true
                };
            }

            LogVerboseMessage("LoadAndStoreAccessAndRefreshTokens", $"Error acquiring/refreshing access token (error: {loginResult?.Error})");
            // The code-exchange path has no fallback, so the HelseId error text becomes the
            // exception message.
            throw new ArgumentException(loginResult?.Error);
        }

        public string GetPatientTicket(Guid patientId, string fnr, bool userAskedForConsent, ConsentValue patientConsent, string authorizationWardId)
        {
            LogVerboseMessage("GetPatientTicket", $"Getting patient ticket (patient id: {patientId})");

            // First check if we have a patient ticket stored locally
            var helseIdClient = GetClient(serverConfiguration.HelseIdClientAuthenticationScope);
            string ticket = helseIdRepository.LoadPatientTicket(patientId, helseIdClient.ClientConfigurationId, authorizationWardId);

            if (string.IsNullOrWhiteSpace(ticket))
            {
                LogVerboseMessage("GetPatientTicket", $"Getting patient ticked from Helseindikator");
                var helseindikatorResponse = GetPatientTicketFromHelseindikator(fnr: fnr, userAskedForConsent: userAskedForConsent, lookupConsent: patientConsent, authorizationWardId: authorizationWardId);

                // Both a null response and a blank ticket are turned into exceptions, so a ticket
                // is never stored empty.
                if (helseindikatorResponse == null)
                {
                    LogVerboseMessage("GetPatientTicket", $"No response from Helseindikator");
                    throw new ArgumentNullException(nameof(helseindikatorResponse));
                }

                if (string.IsNullOrWhiteSpace(helseindikatorResponse.Ticket))
                {
                    LogVerboseMessage("GetPatientTicket", $"No patient ticket in Helseindikator response. Return text {helseindikatorResponse.ReturTekst}");
                    throw new ArgumentException(helseindikatorResponse.ReturTekst);
                }

                ticket = helseindikatorResponse.Ticket;

                LogVerboseMessage("GetPatientTicket", $"Storing patient ticket");
                // Store the new ticket
                helseIdRepository.StorePatientTicket(patientId, helseIdClient.ClientConfigurationId, ticket, authorizationWardId);
            }

            return ticket;
        }

        /// <summary>
        /// Calls Helseindikator with a client-credentials bearer token and logs the request before
        /// the call and the response after it under the same log id. Any exception is written to
        /// the console and rethrown.
        /// </summary>
        private HelseindikatorResponse GetPatientTicketFromHelseindikator(string fnr, bool userAskedForConsent, ConsentValue lookupConsent, string authorizationWardId)
        {
            HelseindikatorResponse result = null;

            try
            {
                var swaggerClient = new HelseindikatorClient
                                    {
                                        BaseUrl = serverConfiguration.KjHelseindikatorApiEndpoint
                                    };

                // The token comes from client-credentials sign-in rather than the patient's user
                // tokens, and it may be null if sign-in returned no response.
                var accessToken = GetClientCredentialsAccessToken(authorizationWardId);

                // Consent maps to HPMOTTATTSAMTYKKE when the user asked and the patient allowed, HPAKUTT when
                // the user asked and the patient refused, and HPUNNTAK when the user never asked.
                var helseindikatorRequest =
                    new HelseindikatorRequest()
                    {
                        Samtykke = userAskedForConsent ? lookupConsent == ConsentValue.Allowed ? HelseindikatorRequestSamtykke.HPMOTTATTSAMTYKKE : HelseindikatorRequestSamtykke.HPAKUTT : HelseindikatorRequestSamtykke.HPUNNTAK,
                        Fnr = fnr
                    };

                var logId = outgoingSynchronousMessageLogRepository.LogPendingRequestMessage(
                    "Helseindikator",
                    KJRestInterface.SerializeToXml(helseindikatorRequest));

                // The async call is awaited synchronously with GetAwaiter().GetResult(), so
                // exceptions surface unwrapped rather than as AggregateException.
                result = swaggerClient.HentHelseindikatorUsingPOSTAsync($"{"Bearer "}{accessToken}", helseindikatorRequest).GetAwaiter().GetResult();

                outgoingSynchronousMessageLogRepository.LogSuccessfulResponseMessage(
                    "Helseindikator",
                    KJRestInterface.SerializeToXml(result),
                    logId);
            }
            catch (SwaggerException ex)
            {
                Console.WriteLine(ex);
                throw ex;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw e;
            }

            return result;
        }

        /// <summary>
        /// Unlike GetClient, this builds the client entirely from the arguments with certificate
        /// signing and the client-configuration scope, and neither loads nor stores any token. It
        /// returns the access token from an authorization-code sign-in or throws with HelseId's
        /// error text.
        /// </summary>
        public string GetEnterpriseAccessToken(string helseIdClientId, string helseIdRedirectUrl, string authorizationData, string authorizationCodeVerifier, string certificateThumbprint, string organizationEnhId, string authorizationWardId)
        {
            var methodName = "GetEnterpriseAccessToken";
            LogVerboseMessage(methodName, $"Getting enterprise access token. HelseIdClientId: {helseIdClientId}, HelseIdRedirectUrl: {helseIdRedirectUrl}, certificateThumbprint: {certificateThumbprint}, organizationEnhId: {organizationEnhId}");

            var client = new HelseIdClient(new HelseIdClientOptions
            {
                // Must be same as issuer.
                Authority = serverConfiguration.HelseIdBaseAddress,
                ClientId = helseIdClientId,
                RedirectUri = helseIdRedirectUrl,
                Scope = serverConfiguration.HelseIdClientConfigurationScope,
                FilterClaims = false, // Filter the returned claims.
                Flow = HelseIdClientOptions.AuthenticationFlow.CodeFlow,
                ResponseMode = HelseIdClientOptions.AuthorizeResponseMode.Query,
                SigningMethod = JwtGenerator.SigningMethod.Certificate,
                CertificateThumbprint = certificateThumbprint,
                AuthorizationDetails = AuthorizationDetails.GetDetails(authorizationWardId)
            }, clock, organizationEnhId, log);

            LogVerboseMessage(methodName, "Signing into HelseId client");
            var loginTask = client.UserSignIn(authorizationData, authorizationCodeVerifier, helseIdRedirectUrl, authorizationWardId);
            loginTask.Wait();

            var loginResult = loginTask?.Result;

            if (!string.IsNullOrWhiteSpace(loginResult?.AccessToken))
            {
                LogVerboseMessage(methodName, "Returning enterprise access token");
                return loginResult?.AccessToken;
            }

            LogVerboseMessage(methodName, $"Error getting enterprise token: {loginResult?.Error}");
            throw new ArgumentException(loginResult?.Error);
        }

        private void LogVerboseMessage(string methodName, string message)
        {
            // Every event carries the same fixed source name, so only methodName tells the entries
            // apart.
            log.Trace(new HelseIdTokenManagerEvent("FM.Core.Repositories.Api.HelseIdTokenManager", methodName, message), false);
        }
    }
}
