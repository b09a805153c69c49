/*
 * Serves institution records and logos by passing calls straight to the institution repository and
 * the current-institution source, and registers an institution's client configuration.
 * SaveInstitutionHelseIdValues takes one of two paths. With manual config, it imports the supplied
 * secret into the key store and records the caller's client id. Otherwise it gets an enterprise
 * access token, creates a client through DcrService, and links the organization through
 * kJRestInterface. Only after that link succeeds does it save the client configuration and the
 * institution values. If the link fails, it deletes the new client before rethrowing.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;
using FM.Core.Repositories.Kjernejournal;
using FM.Core.Repositories.Kjernejournal.Api;

namespace FM.Core.AppServer
{
    public class WcfInstitutionService : IWcfInstitutionService
    {
        private readonly IInstitutionRepository institutionRepository;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IHelseIdTokenManager helseIdTokenManager;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IKJRestInterface kJRestInterface;
        private readonly IHelseIdRepository helseIdRepository;

        public WcfInstitutionService(IInstitutionRepository institutionRepository, IInstitutionInformation institutionInformation, IHelseIdTokenManager helseIdTokenManager, IServerConfiguration serverConfiguration, IKJRestInterface kJRestInterface, IHelseIdRepository helseIdRepository)
        {
            this.institutionRepository = institutionRepository;
            this.institutionInformation = institutionInformation;
            this.helseIdTokenManager = helseIdTokenManager;
            this.serverConfiguration = serverConfiguration;
            this.kJRestInterface = kJRestInterface;
            this.helseIdRepository = helseIdRepository;
        }

        public IList<Institution> GetAllInstitutions()
        {
            return institutionRepository.GetAllInstitutions();
        }

        public IList<InstitutionLogo> GetAllInstitutionLogos()
        {
            return institutionRepository.GetAllInstitutionLogos();
        }

        public void SaveInstitutionLogo(InstitutionLogo logo)
        {
            institutionRepository.SaveInstitutionLogo(logo);
        }

        public bool DeleteInstitutionLogo(Guid logoId)
        {
            return institutionRepository.DeleteInstitutionLogo(logoId);
        }

        public Institution GetCurrentInstitution()
        {
            return institutionInformation.GetCurrentInstitution();
        }

        /// <summary>
        /// Returns the updated client configuration. Throws ArgumentNullException for null input,
        /// for a blank OrganizationEnhId or Secret in manual mode, and when registration returns
        /// neither a client id nor an error.
        /// </summary>
        public HelseIdClientConfiguration SaveInstitutionHelseIdValues(HelseIdLoginInfo loginInfo)
        {
            if (loginInfo == null)
            {
                throw new ArgumentNullException(nameof(loginInfo));
            }

            // The manual path skips the token and registration steps and never calls
            // institutionRepository.SaveInstitutionHelseIdValues, so the institution's stored
            // client id and redirect URL are left as they were.
            if (loginInfo.IsManualConfig)
            {
                if (string.IsNullOrWhiteSpace(loginInfo.OrganizationEnhId))
                {
                    throw new ArgumentNullException(nameof(loginInfo.OrganizationEnhId));
                }
                if (string.IsNullOrWhiteSpace(loginInfo.Secret))
                {
                    throw new ArgumentNullException(nameof(loginInfo.Secret));
                }

                // The secret is stored under OrganizationEnhId, the same key that
                // GetInstitutionKey later uses to read it back.
                FM.Common.Framework.OpenIdConnect.Helpers.KeyStoreUtils.ImportKey(loginInfo.Secret, loginInfo.OrganizationEnhId);
                // Uses the client id the caller supplied, because no registration happens on this
                // path.
                return helseIdRepository.UpdateHelseIdConfigurationClientId(loginInfo.HelseIdClientId, loginInfo.OrganizationId);
            }

            // This one token authorizes the CreateClient call, the SetOrgNumber call and any
            // rollback DeleteClient call below; the last argument is passed as null.
            var response = helseIdTokenManager.GetEnterpriseAccessToken(loginInfo.HelseIdClientId, 
                loginInfo.HelseIdRedirectUrl, loginInfo.AuthorizationData, loginInfo.AccessCodeVerifier,
                loginInfo.CertificateThumbprint, loginInfo.OrganizationEnhId, null);

            // Authority, registration endpoint and scopes come from server configuration, while
            // thumbprint, client id and redirect come from the caller. LogoutUri is not set here,
            // so CreateClient receives whatever default the settings object holds.
            var dcrSettings = new DcrServiceSettings
            {
                Authority = serverConfiguration.HelseIdBaseAddress,
                DcrApi = serverConfiguration.HelseIdDcrApiAddress,
                Thumbprint = loginInfo.CertificateThumbprint,
                ClientId = loginInfo.HelseIdClientId,
                RedirectUri = loginInfo.HelseIdRedirectUrl,
                Scopes = serverConfiguration.HelseIdDcrClientConfigurationScope
            };

            var dcrService = new DcrService(dcrSettings);
            // Scopes are split on single spaces, so "a b" becomes ["a", "b"]. Both grant types go
            // in one space-separated string. The async call is blocked on synchronously.
            var clientResponse = dcrService.CreateClient(response,
                "client_credentials authorization_code", 
                dcrSettings.RedirectUri, 
                dcrSettings.LogoutUri,
                dcrSettings.Scopes.Split(' '),
                loginInfo.OrganizationEnhId,
                loginInfo.OrganizationName).GetAwaiter().GetResult();

            // A null response, or one with a blank ClientId, falls through to the error checks
            // below.
            if (!string.IsNullOrWhiteSpace(clientResponse?.ClientId))
            {
                try
                {
                    // This must succeed before anything is saved locally, so a failure leaves no
                    // stored reference to the new client.
                    kJRestInterface.SetOrgNumber(response, clientResponse.ClientId, loginInfo.OrganizationEnhId);
                }
                catch (Exception ex)
                {
                    // Associating the organization failed, clean up the configuration
                    var newException = new Exception($"Failed to associate organization (EnhId: {loginInfo?.OrganizationEnhId}) " +
                        $"with the client configuration", ex);

                    // Rollback: Item1 tells whether the delete succeeded and Item2 gives the
                    // reason. The association failure stays as the inner exception in both
                    // outcomes.
                    var result = dcrService.DeleteClient(clientResponse.ClientId, response).GetAwaiter().GetResult();
                    if (!result.Item1)
                    {
                        throw new Exception($"Could not clean up client configuration (client id: {clientResponse.ClientId}, " +
                            $"reason: {result.Item2})", newException);
                    }

                    throw newException;
                }

                // The issued client id goes into the client configuration. The institution record
                // then gets the caller's HelseIdClientId and redirect URL.
                var helseIdClientConfiguration = helseIdRepository.UpdateHelseIdConfigurationClientId(clientResponse.ClientId, 
                    loginInfo.OrganizationId);

                institutionRepository.SaveInstitutionHelseIdValues(loginInfo.InstitutionId, loginInfo.HelseIdClientId, 
                    loginInfo.HelseIdRedirectUrl);

                return helseIdClientConfiguration;
            }

            // A registration error message takes priority over the generic missing-id exception.
            if (!string.IsNullOrWhiteSpace(clientResponse?.Error))
            {
                throw new Exception(clientResponse.Error);
            }

            throw new ArgumentNullException("No client Id was returned from dcr service");
        }

        /// <summary>
        /// Reads the key stored under enhId (the manual path above writes it) and returns it as
        /// XML.
        /// </summary>
        public string GetInstitutionKey(string enhId)
        {
            return FM.Common.Framework.OpenIdConnect.Helpers.KeyStoreUtils.GetKeyIfExistsAsXml(enhId, true);
        }
    }
}
