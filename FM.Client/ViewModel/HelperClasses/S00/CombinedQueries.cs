/*
 * Runs an automatic combined medication lookup for the context's patient. The message request
 * service builds an unsigned M95 and M911 pair, and the signing presenter signs them. Both are
 * then sent, together with Kjernejournal lookup options, through the combined-query sender while a
 * progress dialog is shown. The response is routed to caller-supplied handlers: a usable M911
 * result takes precedence, and the M95 result is passed on only in specific cases.
 * ProcessM911AndM95Response is public, so a response obtained elsewhere can be routed the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.I18N;
using FM.Client.View.Presenters;
using FM.Client.Framework;
using FM.Client.Model;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public class CombinedQueries : ICombineQueries
    {
        private static readonly I18NProperties I18N = I18NProperties.Instance;
        private readonly IS60ProgressPresenter s60ProgressPresenter;
        private readonly ICombineQueriesSenderService combinedQueriesSender;
        private readonly IConfigurationService configuration;
        private readonly IMessageRequestService messageRequestService;
        private readonly IS44SignMsgHeadPresenter s44Presenter;

        public CombinedQueries(
            IS60ProgressPresenter s60ProgressPresenter,
            ICombineQueriesSenderService combinedQueriesSender,
            IConfigurationService configuration,
            IMessageRequestService messageRequestService,
            IS44SignMsgHeadPresenter s44Presenter
            )
        {
            this.s60ProgressPresenter = s60ProgressPresenter;
            this.combinedQueriesSender = combinedQueriesSender;
            this.configuration = configuration;
            this.messageRequestService = messageRequestService;
            this.s44Presenter = s44Presenter;
        }

        /// <summary>
        /// Queries combined queries to KJ and RF.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="consentNeeded">Whether we need to request consent for KJ lookups</param>
        /// <param name="consentForKjLookup">The consent for kj lookup.</param>
        /// <param name="m95ResponseHandler">Handler for dealing with the eventual M95 response</param>
        /// <param name="m911ResponseHandler">Handler for dealing with the eventual M911 (combined query) response</param>
        /// <returns>The response from the combined query</returns>
        public CombinedLookupResponse LookupPatientMedications(IContext context, bool consentNeeded, ConsentValue consentForKjLookup, Action<FM.Common.ClientServerApi.RfResponse, bool> m95ResponseHandler, Action<LookupResponse, bool, List<string>> m911ResponseHandler)
        {
            // Item1 of the returned pair is the unsigned M95 and Item2 the unsigned M911, both
            // built for the patient and responsible ward with the configured RF compression
            // threshold.
            var messages = messageRequestService.RequestUnsignedM95M911(context.Patient.Id, context.ResponsibleWard, null, true, configuration.RfCompressionThreshold);
            var m95Message = s44Presenter.SignM95Message(messages.Item1);
            // The M911 is signed only after M95 signing has produced a message, so an empty M95
            // signing result never leads to an M911 signing step.
            MsgHead m911Message = null;
            if (m95Message is object)
            {
                m911Message = s44Presenter.SignM911Message(messages.Item2);
            }

            // Without a signed M95 the method returns null before any progress dialog is opened or
            // anything is sent, and callers must treat null as no lookup.
            if (m95Message is null)
            {
                return null;
            }

            CombinedLookupResponse lookupResponse = null;
            // The try/finally pairs the progress dialog with CloseProgressDialog, so the dialog
            // closes whether the sender returns or throws, and an exception still reaches the
            // caller.
            try
            {
                bool isKjOnlyQuery = m95Message is null;
                s60ProgressPresenter.ShowProgressDialogAndDoNothing(isKjOnlyQuery ? I18N.S01To05ProgressProcessingKjQueryTitle : I18N.S01To05ProgressProcessingCombinedQueryTitle, true);
                S60ProgressViewModel.ReportProgress(isKjOnlyQuery ? I18N.S01To05ProgressProcessingKjQuery : I18N.S01To05ProgressProcessingCombinedQuery);
                // One request carries both signed messages in untyped form plus KJ options marked
                // automatic and not authenticated, with no authorization data, so this path never
                // supplies HelseID authorization.
                lookupResponse = this.combinedQueriesSender.LookupPatientMedication(new CombinedLookupOptions
                {
                    PatientId = context.Patient.Id,
                    IsAutomaticLookup = true,
                    M911 = (m911Message is object) ? m911Message.Untyped : null,
                    M95 = (m95Message is object) ? m95Message.Untyped : null,
                    ResponsibleWard = context.ResponsibleWard?.Untyped,
                    KjLookupOptions = new KjLookupOptions
                    {
                        PatientId = context.Patient.Id,
                        AuthorizationCodeVerifier = null,
                        AuthorizationData = null,
                        PatientConsent = consentForKjLookup,
                        RestrictedMedicationsConsent = context.PatientConsentForRestrictedKjMedication,
                        LockedPrescriptionsConsent = context.PatientConsentForLockedKjPrescriptions,
                        IsAutomaticLookup = true,
                        HasAuthenticated = false,
                        UserHprId = context.User?.HprId,
                        ConsentNeeded = consentNeeded
                    }
                });
            }
            finally
            {
                s60ProgressPresenter.CloseProgressDialog();
            }

            // A null response skips the handlers and is returned as is.
            if (lookupResponse is object)
            {
                ProcessM911AndM95Response(lookupResponse, m95ResponseHandler, m911ResponseHandler);
            }
            return lookupResponse;
        }

        /// <summary>
        /// The M911 branch wins when it has no error, a response, and that response included M251
        /// or M252; its handler then gets true and an empty list. For example, with IncludedM251
        /// true and SamstemmingNeeded true, only the M911 handler runs, even if the M95 succeeded.
        /// If M911Error is non-blank instead, a successful M95 goes to its handler with true.
        /// </summary>
        public void ProcessM911AndM95Response(CombinedLookupResponse lookupResponse, Action<RfResponse, bool> m95ResponseHandler, Action<LookupResponse, bool, List<string>> m911ResponseHandler)
        {
            // Vi kan kun benytte oss av resultatene i M95 hvis det forespurte et legemiddel vi har i vårt utvalg av LMD-er som kan søkes på RF.
            if (string.IsNullOrWhiteSpace(lookupResponse.M911Error) && lookupResponse.M911Response is object && (lookupResponse.M911Response.IncludedM251 || lookupResponse.M911Response.IncludedM252))
            {
                m911ResponseHandler?.Invoke(lookupResponse.M911Response, true, new List<string>());
                // Here the M95 result is delivered second, with false rather than the true used in
                // the fallback branch.
                if (!lookupResponse.M911Response.SamstemmingNeeded && string.IsNullOrWhiteSpace(lookupResponse.M95Error) && lookupResponse.M95Response is object)
                {
                    m95ResponseHandler?.Invoke(lookupResponse.M95Response, false);
                }
            }
            else if (string.IsNullOrWhiteSpace(lookupResponse.M95Error) && lookupResponse.M95Response is object)
            {
                m95ResponseHandler?.Invoke(lookupResponse.M95Response, true);
            }
        }
    }
}
