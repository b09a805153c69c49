/*
 * Turns the responses of RF and Kj lookups into one status record and decides whether the user
 * must deal with problems. If so, it shows the S109 view as a blocking dialog and returns the
 * choices made there. Each public entry point builds a LookupStatusInfo, either by hand from a
 * combined response or through ConvertToStatusInfo, and passes it to HandleLookup. The consent
 * values held in the IContext decide whether locked prescriptions and restricted access still
 * count as Kj problems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// The Presenter for looking into What the User wants to see (S109-HandleLookupStatus).
    /// </summary>
    public class S109HandleLookupStatusPresenter : ViewModelPresenterBase, IS109HandleLookupStatusPresenter
    {
        public S109HandleLookupStatusPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public LookupStatusHandling HandleCombinedLookup(CombinedLookupResponse combinedLookupResponse, IContext context)
        {
            // Both lookups are marked as made up front, so a part whose response is missing keeps
            // its success flag at false. For example, a null KjResponse leaves KjLookupSuccess
            // false and makes NeedsHandling true.
            var lookupResponse = new LookupStatusInfo { RfLookup = true, KjLookup = true };

            if (combinedLookupResponse?.CombinedResponse != null)
            {
                // RF counts as successful when either message has no error list, when M95 reports
                // patient reservations, or when a message's errors are all the blocked-user code.
                // All is true on an empty list, so an empty error list also counts.
                lookupResponse.RfLookupSuccess = combinedLookupResponse.M911Response?.ErrorMessages is null ||
                                                 combinedLookupResponse.M911Response.ErrorMessages.All(x =>
                                                     x.V == RfConstants.PatientHasBlockedUser) ||
                                                 combinedLookupResponse.M95Response?.ErrorMessages is null ||
                                                 combinedLookupResponse.M95Response?.PatientReservations == true ||
                                                 combinedLookupResponse.M95Response.ErrorMessages.All(x =>
                                                     x.V == RfConstants.PatientHasBlockedUser);
                
                lookupResponse.OpenSamstemmingForRf= lookupResponse.RfLookupSuccess;

                if (!lookupResponse.RfLookupSuccess)
                {
                    // Builds RfError from up to four parts in order: the M911 error text, the M911
                    // messages as one "V: DN" line each, the M95 error text and the M95 messages.
                    // Adding to a null string acts like adding an empty one, so any part may come
                    // first.
                    if (!string.IsNullOrWhiteSpace(combinedLookupResponse.M911Error))
                    {
                        lookupResponse.RfError = $"M911 error: {combinedLookupResponse.M911Error}{Environment.NewLine}";
                    }

                    if (combinedLookupResponse.M911Response?.ErrorMessages != null &&
                        combinedLookupResponse.M911Response.ErrorMessages.Any())
                    {
                        lookupResponse.RfError +=
                            $"{string.Join(Environment.NewLine, combinedLookupResponse.M911Response.ErrorMessages.Select(e => $"{e.V}: {e.DN}"))}{Environment.NewLine}";
                    }

                    if (!string.IsNullOrWhiteSpace(combinedLookupResponse.M95Error))
                    {
                        lookupResponse.RfError += $"M95 error: {combinedLookupResponse.M95Error}{Environment.NewLine}";
                    }

                    if (combinedLookupResponse.M95Response?.ErrorMessages != null &&
                        combinedLookupResponse.M95Response.ErrorMessages.Any())
                    {
                        lookupResponse.RfError += string.Join(Environment.NewLine,
                            combinedLookupResponse.M95Response.ErrorMessages.Select(e => $"{e.V}: {e.DN}"));
                    }

                    // A newline is put in front, so with only M911Error "timeout" the text becomes
                    // a newline, then "M911 error: timeout", then a newline.
                    lookupResponse.RfError = $"{Environment.NewLine}{lookupResponse.RfError}";
                }

                lookupResponse.RfLockedPrescriptions = combinedLookupResponse.M95Response?.HasLockedPrescription ?? false;
                // The block flag is set whether or not RF succeeded. M95 reservations, or any
                // blocked-user code in either error list, mark the patient as blocked, and that
                // alone makes NeedsHandling true.
                lookupResponse.RfPatientBlock =
                    combinedLookupResponse.M95Response?.PatientReservations is true ||
                    combinedLookupResponse.M911Response?.ErrorMessages != null &&
                    combinedLookupResponse.M911Response.ErrorMessages.Any(x => x.V == RfConstants.PatientHasBlockedUser) ||
                    combinedLookupResponse.M95Response?.ErrorMessages?.Any(x => x.V == RfConstants.PatientHasBlockedUser) ==
                    true;
            }

            if (combinedLookupResponse?.KjResponse != null)
            {
                //Need to add M911 error or blank.
                if (combinedLookupResponse?.CombinedResponse == null)
                {
                    // Without a combined RF response, only the raw M911 and M95 error texts are
                    // kept, with no leading newline and no message lines.
                    if (!string.IsNullOrWhiteSpace(combinedLookupResponse.M911Error))
                    {
                        lookupResponse.RfError = $"M911 error: {combinedLookupResponse.M911Error}{Environment.NewLine}";
                    }

                    if (!string.IsNullOrWhiteSpace(combinedLookupResponse.M95Error))
                    {
                        lookupResponse.RfError += $"M95 error: {combinedLookupResponse.M95Error}{Environment.NewLine}";
                    }
                }

                // The Kj part is converted by the same rules as HandleKjLookup, so the consent
                // stored in context applies. Only its Kj fields are copied, which leaves the RF
                // result above intact.
                var kjResponse = ConvertToStatusInfo(combinedLookupResponse.KjResponse, false, context);

                lookupResponse.KjLookupSuccess = kjResponse.KjLookupSuccess;
                lookupResponse.KjError = kjResponse.KjError;
                lookupResponse.KjErrorCode = kjResponse.KjErrorCode;
                lookupResponse.KjPatientBlock = kjResponse.KjPatientBlock;
                lookupResponse.KjRestrictedAccess = kjResponse.KjRestrictedAccess;
                lookupResponse.KjLockedPrescriptions = kjResponse.KjLockedPrescriptions;
                lookupResponse.OpenSamstemmingForKj = kjResponse.OpenSamstemmingForKj;
            }

            return HandleLookup(lookupResponse);
        }

        public LookupStatusHandling HandleRfLookup(LookupResponse rfLookupResponse, IContext context)
        {
            // A single RF response is always treated as successful, so only its
            // locked-prescription and reservation flags can bring up the view. KjLookup stays
            // false, so the Kj flags are ignored.
            var lookupResponse = ConvertToStatusInfo(rfLookupResponse, true, context);
            lookupResponse.RfLookupSuccess = lookupResponse.OpenSamstemmingForRf = true;

            return HandleLookup(lookupResponse);
        }

        public LookupStatusHandling HandleKjLookup(LookupResponse kjLookupResponse, IContext context)
        {
            var lookupResponse = ConvertToStatusInfo(kjLookupResponse, false, context);

            return HandleLookup(lookupResponse);
        }

        /// <summary>
        /// Builds the status for one lookup kind. The response must not be null, since its fields
        /// are read directly, and the context is read only for Kj.
        /// </summary>
        private static LookupStatusInfo ConvertToStatusInfo(LookupResponse response, bool isRfLookup, IContext context)
        {
            var lookupResponse = new LookupStatusInfo { RfLookup = isRfLookup };

            if (isRfLookup)
            {
                lookupResponse.RfLockedPrescriptions =
                    response.RfHasLockedPrescriptions == true;
                lookupResponse.RfPatientBlock = response.PatientReservations == true;

                lookupResponse.KjPatientBlock = false;
                return lookupResponse;
            }

            lookupResponse.KjLookup = true;
            lookupResponse.KjPatientBlock = response.HasBlockedAccess == true;
            lookupResponse.KjLookupSuccess = response.KjErrorMessages == null ||
                                             (!response.KjErrorMessages.Any());
            lookupResponse.KjRestrictedAccess = false;
            // KjError is null without messages, the single message as it is, or all messages
            // joined by newlines. Two messages "A" and "B" give "A", a newline, then "B".
            lookupResponse.KjError = response.KjErrorMessages != null && response.KjErrorMessages.Count > 0
                ? response.KjErrorMessages.Count > 1
                    ? string.Join(Environment.NewLine, response.KjErrorMessages)
                    : response.KjErrorMessages.First()
                : null;


            if (response.HasLockedPrescriptions && context.PatientConsentForLockedKjPrescriptions == ConsentValue.None)
            {
                lookupResponse.KjLockedPrescriptions = true;
            }

            // Restricted access counts only while the context holds no consent for restricted
            // medication. Once any consent value is stored, the flag stays false.
            if (response.HasRestrictedAccess &&
                context.PatientConsentForRestrictedKjMedication == ConsentValue.None)
            {
                lookupResponse.KjRestrictedAccess = true;
            }

            // The Kj reconciliation is offered only when none of the four Kj problems is present,
            // which is exactly when the Kj half of NeedsHandling is false.
            if (lookupResponse.KjLookupSuccess && !lookupResponse.KjLockedPrescriptions &&
                !lookupResponse.KjPatientBlock && !lookupResponse.KjRestrictedAccess)
            {
                lookupResponse.OpenSamstemmingForKj = true;
            }

            return lookupResponse;
        }

        private LookupStatusHandling HandleLookup(LookupStatusInfo lookupResponse)
        {
            var needsHandling = lookupResponse.NeedsHandling;

            // Continue starts as the inverse of NeedsHandling. The two reconciliation flags come
            // from the status record and are never changed by the view.
            var ret = new LookupStatusHandling
            {
                Continue = !needsHandling,
                OpenSamstemmingForKj = lookupResponse.OpenSamstemmingForKj,
                OpenSamstemmingForRf = lookupResponse.OpenSamstemmingForRf
            };

            // The second callback copies the user's decisions into ret and clears frame.Continue,
            // which lets PushFrame return. Without handling, the consent, reference number and
            // trigger values keep their defaults.
            if (needsHandling)
            {
                var frame = new DispatcherFrame();
                var s109 = this.provider.For<S109HandleLookupStatusViewModel>();
                this.navigator.NavigateTo(s109, vm => { vm.Init(lookupResponse); }, vm =>
                {
                    ret.Continue = vm.Continue;
                    ret.GivenConsent = vm.GivenConsent;
                    ret.PatientConsentNotGiven = vm.ConsentNotGiven;
                    ret.ReferenceNumbers = vm.ReferenceNumbers;
                    ret.TriggerNewRfLookup = vm.TriggerNewRfLookup;
                    ret.TriggerNewKjLookup = vm.TriggerNewKjLookup;
                    frame.Continue = false;
                }, true);
                
                Dispatcher.PushFrame(frame);
            }

            return ret;
        }
    }

    /// <summary>
    /// Class to make it easier to see what lookups was made and what we need to look for.
    /// </summary>
    public class LookupStatusInfo
    {
        /// <summary>
        /// Each kind is gated by its own Lookup flag, and &amp;&amp; binds tighter than ||. With
        /// RfLookup true and KjLookup false, RfLockedPrescriptions true alone gives true, while
        /// success with no block or lock gives false.
        /// </summary>
        public bool NeedsHandling  =>
            RfLookup && (!RfLookupSuccess || RfPatientBlock || RfLockedPrescriptions) ||
            KjLookup && (!KjLookupSuccess || KjPatientBlock || KjLockedPrescriptions || KjRestrictedAccess);


        public bool RfLookup { get; set; }
        public bool KjLookup { get; set; }

        public bool RfLookupSuccess { get; set; }
        public bool KjLookupSuccess { get; set; }

        public bool RfPatientBlock { get; set; }
        public bool KjPatientBlock { get; set; }
        
        public bool RfLockedPrescriptions { get; set; }
        
        public bool KjLockedPrescriptions { get; set; }

        public bool KjRestrictedAccess { get; set; }


        /// <summary>
        /// The error texts and codes go to the S109 view with the whole record through Init and
        /// play no part in NeedsHandling.
        /// </summary>
        public string RfErrorCode { get; set; }
        public string RfError { get; set; }

        public string KjErrorCode { get; set; }
        public string KjError { get; set; }
        public bool OpenSamstemmingForRf { get; set; }
        public bool OpenSamstemmingForKj { get; set; }
    }
    
    /// <summary>
    /// Ugly class to find out and get what was returned from the Window S109HandleLookupStatus
    /// </summary>
    public class LookupStatusHandling
    {
        /// <summary>
        /// Filled by HandleLookup. The trigger, consent and reference number values come from the
        /// S109 view and stay at their defaults when it is not shown.
        /// </summary>
        public bool TriggerNewRfLookup { get; set; }
        public bool TriggerNewKjLookup { get; set; }
        public bool Continue { get; set; }

        public ConsentValue GivenConsent { get; set; }
        public bool PatientConsentNotGiven { get; set; }

        public IList<string> ReferenceNumbers { get; set; }
        public bool OpenSamstemmingForRf { get; set; }
        public bool OpenSamstemmingForKj { get; set; }
        
    }
}
