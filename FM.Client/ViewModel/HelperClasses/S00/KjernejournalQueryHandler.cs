/*
 * Looks up a patient's Kjernejournal medications behind a progress dialog. The first attempt runs
 * without authentication. A second attempt follows a HelseID login through the login presenter
 * when the response asks for authentication or the caller forces it. GetHelseIdClientOptions
 * builds the login settings from the responsible institution and configuration, adding ward-level
 * authorization details when both ward and institution identifiers are present. The same options
 * object is mutated between the two attempts. A separate check uses the injected clock and the
 * configured samstemming timeout to tell whether the patient's last KJ lookup is recent enough.
 */
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Common.DataModel;
using System.Dynamic;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using lib = FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Client.Framework;
using FM.Common.Framework.OpenIdConnect;
using FM.Common.Utilities;
using FM.Client.View.Presenters;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public class KjernejournalQueryHandler : IKjernejournalQueryHandler
    {
        private static readonly I18NProperties I18N = I18NProperties.Instance;
        public static string SignatureMethodSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        public static string DigestMethodSha256 = "http://www.w3.org/2001/04/xmlenc#sha256";

        private readonly IMessageRequestService messageRequestService;
        private readonly IS44SignMsgHeadPresenter s44Presenter;
        private readonly IKjernejournalSenderService kjSenderService;
        private readonly IClock clock;
        private readonly IConfigurationService configurationService;
        private readonly IS103HelseIdLoginPresenter helseIdLoginPresenter;
        private readonly IS60ProgressPresenter s60ProgressPresenter;

        public KjernejournalQueryHandler(
            IMessageRequestService messageRequestService, 
            IS44SignMsgHeadPresenter s44Presenter, 
            IKjernejournalSenderService kjSenderService, 
            IClock clock, 
            IConfigurationService configurationService, 
            IS103HelseIdLoginPresenter helseIdLoginPresenter, 
            IS60ProgressPresenter s60ProgressPresenter)
        {
            this.messageRequestService = messageRequestService;
            this.s44Presenter = s44Presenter;
            this.kjSenderService = kjSenderService;
            this.clock = clock;
            this.configurationService = configurationService;
            this.helseIdLoginPresenter = helseIdLoginPresenter;
            this.s60ProgressPresenter = s60ProgressPresenter;
        }

        /// <summary>
        /// Returns the unauthenticated response when it does not request HelseID, the authenticated
        /// response after a login, or null when the login yields no authorization. Forcing
        /// authentication limits this to at most one sender call; otherwise there can be two.
        /// </summary>
        public LookupResponse LookupPatientMedications(IContext context, bool isAutomaticLookup, bool consentNeeded, ConsentValue patientConsent, ConsentValue restrictedMedicationsConsent, ConsentValue lockedPrescriptionsConsent, bool forceKjAuthentication)
        {
            LookupResponse kjResponse = null;
            // Options start unauthenticated, without authorization data, and scoped to the
            // responsible ward's EnhId when there is one.
            var kjOptions = new KjLookupOptions
            {
                AuthorizationCodeVerifier = null,
                AuthorizationData = null,
                ConsentNeeded = consentNeeded,
                PatientConsent = patientConsent,
                RestrictedMedicationsConsent = restrictedMedicationsConsent,
                LockedPrescriptionsConsent = lockedPrescriptionsConsent,
                HasAuthenticated = false,
                IsAutomaticLookup = isAutomaticLookup,
                PatientId = context.Patient.Id,
                UserHprId = context.User?.HprId,
                AuthorizationWardId = context.ResponsibleWard?.EnhId
            };
            // Because the returns sit inside the try, the finally block closes the progress dialog
            // on every path, including exceptions from the sender or the login presenter.
            try
            {
                s60ProgressPresenter.ShowProgressDialogAndDoNothing(I18N.S00KJLookupTitle, true);
                S60ProgressViewModel.ReportProgress(I18N.S00KJLookupMessage);
                // First time we just try without authentication, until we know that we need to ask for authentication.
                if (!forceKjAuthentication)
                {
                    kjResponse = kjSenderService.LookupKjPatientMedications(kjOptions);
                }

                // Special case when forcing a search with authentication.
                if (forceKjAuthentication || (kjResponse?.NeedsHelseIdAuthentication ?? false))
                {
                    // GetHelseIdClientOptions reads ResponsibleInstitution and its HelseID client
                    // configuration without null checks, so both must be set before authentication
                    // is reached.
                    HelseIdClientOptions helseIdClientOptions = GetHelseIdClientOptions(context);

                    // Authentication needed. Show the web browser dialog.
                    var authorization = helseIdLoginPresenter.GetAuthorization(helseIdClientOptions, context.ResponsibleInstitution?.EnhId, forceKjAuthentication);
                    // A null authorization ends the lookup with null instead of returning the
                    // earlier unauthenticated response.
                    if (authorization != null)
                    {
                        kjOptions.HasAuthenticated = true;
                        kjOptions.AuthorizationData = authorization.Item1;
                        kjOptions.AuthorizationCodeVerifier = authorization.Item2;

                        // Kravet til å velge avdeling er at det finnes to godkjenninger for henholdsvis avdelingenId og instansId.
                        // Hvis instansegodkjenningen ikke finnes skal man benytte denne avdelingen som sendes inn i Header.
                        // Tillot personer uten tilgang på sykehusnivå til å slå opp på avdelingsnivå
                        if (!string.IsNullOrWhiteSpace(context.ResponsibleWard?.EnhId) && !string.IsNullOrWhiteSpace(context.ResponsibleInstitution?.EnhId))
                        {
                            kjOptions.AuthorizationWardId = context.ResponsibleWard?.EnhId;
                        }
                        // The second lookup reuses the same options object, now flagged
                        // HasAuthenticated with the login results attached.
                        return kjSenderService.LookupKjPatientMedications(kjOptions);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return kjResponse;
                }
            }
            finally
            {
              s60ProgressPresenter.CloseProgressDialog();
            }
        }

        /// <summary>
        /// The boundary counts as within the window: LastKjLookup at 10:00, now 10:30 and a
        /// 30-minute timeout gives true. A missing context, patient or LastKjLookup gives false.
        /// </summary>
        public bool LatestKjLookupWithinOpenSamstemmingTimeout(IContext context)
        {
            return context?.Patient?.LastKjLookup != null && clock.Now - context.Patient.LastKjLookup.Value <= configurationService.OpenSamstemmingTimeout;
        }

        /// <summary>
        /// Requests an authorization-code login with a form-post response, taking the redirect URI
        /// and client id from the responsible institution and the authority and scope from
        /// configuration.
        /// </summary>
        private HelseIdClientOptions GetHelseIdClientOptions(IContext context)
        {
            var helseIdClientOptions = new HelseIdClientOptions
            {
                RedirectUri = context.ResponsibleInstitution.HelseIdRedirectUri,
                ClientId = context.ResponsibleInstitution.HelseIdClientConfiguration.ClientId,
                Authority = configurationService.HelseIdAuthority,
                Scope = configurationService.HelseIdUserScope,
                Flow = HelseIdClientOptions.AuthenticationFlow.AuthorizationCode,
                ResponseMode = HelseIdClientOptions.AuthorizeResponseMode.FormPost
            };
            // Ward-level authorization details are attached only when both the ward and
            // institution EnhIds are non-blank, the same condition used before the authenticated
            // lookup.
            if (!string.IsNullOrWhiteSpace(context.ResponsibleWard?.EnhId) && !string.IsNullOrWhiteSpace(context.ResponsibleInstitution?.EnhId))
            {
                helseIdClientOptions.AuthorizationDetails = AuthorizationDetails.GetDetails(context.ResponsibleWard?.EnhId);
            }
            return helseIdClientOptions;
        }
    }
}
