/*
 * Runs patient lookups against RF (M95 and M911 queries) and KJ, and feeds the answers into the
 * shared patient context and the screens that depend on it. RequestPermissionsFromPatient picks
 * the lookup. SignAndSendCombinedOrSingleLookup asks for consent, then calls
 * SignAndSendCombinedLookup or SignAndSendRfLookup. Each passes ProcessM911Response and
 * ProcessM95Response as callbacks to the query handlers. The isRegisteringAsMultidoseResponsible
 * flag must be set before a send, because the callbacks read it. Items buffered in
 * m912ItemsThatHaveToBeAddedToM96Processing by the M911 callback are merged in later by the M95
 * callback, and a lookup can end with an M8 registration through TryM8RegistrationForFastlege.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// This class is the TAKØR PATIENT CONTACT view model. It has functionality for sending M95,
    /// M911 and M251 queries, and for filling in appropriate values in the appropriate view model
    /// (patient view model, PLL view model, VIB view model...).
    /// It does not control the view of the S00 screen, it simply has references to the viewmodels the corresponding
    /// viewmodels that control parts of the screen.
    /// </summary>
    public partial class S00PatientContactViewModel
        : ContextAwareViewModelBase<S00PatientContactViewModel>, IHelpContextProvider, IAllUpdateBlockAware, IContainListOfPrescriptions, IContextChangeParticipant, IControlSelectedMedicationInContext, IWantToBeNotifiedWhenMainViewHasClosed
    {
        /// <summary>
        /// Asks whether to register as multidose doctor. Index 0 is the first button given to
        /// Create, the yes button. The answer is stored both in the service and on the context
        /// patient before the result is inspected, so a No is recorded as answered just like a Yes.
        /// </summary>
        void ShowMdRegistrationQuestionForPlo()
        {
            int result = messageBoxPresenter.ShowQuestion(I18N.S00PopupRegisterMultidoseDoctorTitle, I18N.S00PopupRegisterMultidoseDoctor, MessageBoxButtons.Create(I18N.S00YesButton, I18N.S00NoButton));

            patientService.UpdateMDRegistrationAnswer(Context.Patient.Id, true);
            Context.Patient.MDRegistrationAnswered = true;

            // The flag is assigned before manualResetEvent is signalled, so code released by Set
            // reads the final answer. RequestPermissionsFromPatient relies on this flag to skip
            // its prompts during the registration.
            isDoingMultidoseAnsvarligRegistration = result == 0;
            manualResetEvent.Set();
            if (isDoingMultidoseAnsvarligRegistration)
            {
                // SignAndSendM95AndM911 is handed over as the callback, so the registration runs
                // the RF lookup with the multidose flags set.
                registerMultidoseDoctor.RegisterMultidoseDoctor(Context, true, SignAndSendM95AndM911);
                multidoseHistory.ViewModel.LoadM25HistoryIsNeeded();       // Trigger read of M251 responses
                // The pending flag mirrors whether the queue still holds an M251 message after the
                // history load was triggered.
                IsRegisteringAsMultidoseResponsibleAndM25Pending = QueueHasM251PendingMessage;
            }
        }

        /// <summary>
        /// Sends an M241 asking to receive M8 only when the user is the patient's GP and the full
        /// lookup is within the samstemming timeout for this session. Nothing happens when the
        /// context, patient or user is null, or when the recorded GP is already this user.
        /// </summary>
        void TryM8RegistrationForFastlege()
        {
            if (Context?.Patient != null && Context.User != null && Context.UserIsGpForPatient &&
                Context.Patient.FullLookupWithinTimeoutAndSession(clock, configurationService.OpenSamstemmingTimeout, Context.User.Id))
            {
                if (FastlegeHasChangedorDoesNotExist)
                {
                    // On a changed or missing GP the subscription flag is cleared first, so the
                    // test below does not count a subscription made for the previous GP.
                    PatientItem patient = Context.Patient;
                    patient.IsSubscribingToReceiveM8 = false;
                    Context.Patient = patient;
                }

                if (Context.Patient.IsSubscribingToReceiveM8 != true && FastlegeHasChangedorDoesNotExist)
                {
                    // SendM241 may return null, and then the current patient is kept unchanged.
                    PatientItem updatedPatient = registerForM8.SendM241(Context.Patient.Id, Context.ResponsibleWard, shouldReceiveM8: true);
                    if (updatedPatient != null)
                    {
                        Context.Patient = updatedPatient;
                    }
                }
            }
        }

        /// <summary>
        /// The last registered GP is kept as a user id. A missing registered GP counts as
        /// changed, so a patient with no GP on record always qualifies.
        /// </summary>
        bool FastlegeHasChangedorDoesNotExist => Context.Patient.LastRegisteredFastlegeId == null ||
                                                 Context.Patient.LastRegisteredFastlegeId != Context.User.Id;

        void ShowRfBlockedByPatientWarning()
        {
            // Lets the dispatcher process pending UI work before the modal notification blocks the
            // thread.
            DispatcherHelper.AllowUiToUpdate();
            messageBoxPresenter.ShowNotification(I18N.S00PatientHasBlockRfAccessTitle, I18N.S01To05PatientHasBlockedUserRF, I18N.UiCloseButton);
        }

        /// <summary>
        /// Sets the VIB button captions and visibilities from the context. A caption switches from
        /// the confirm text to the update text once that confirmation exists. All visibilities are
        /// reset to Collapsed first, so any failed precondition (no context, VIB confirmation
        /// disabled, no patient, no privilege) leaves every confirmation button hidden.
        /// </summary>
        void UpdateVibConfirmationButtons()
        {
            bool localOrganizationIsHospital = Context != null && Context.LocalOrganizationIsHospital;
            CopyVibToClipboardVisibility = localOrganizationIsHospital ? Visibility.Visible : Visibility.Collapsed;

            ConfirmAdmissionVibCaption = Context?.AdmissionVibConfirmation != null ? I18N.S00UpdateAdmissionVib : I18N.S00ConfirmAdmissionVib;
            ConfirmDischargeVibCaption = Context?.DischargeVibConfirmation != null ? I18N.S00UpdateDischargeVib : I18N.S00ConfirmDischargeVib;
            ConfirmPreliminaryAdmissionVibCaption = Context?.PreliminaryAdmissionVibConfirmation != null ? I18N.S00UpdatePreliminaryAdmissionVib : I18N.S00ConfirmPreliminaryAdmissionVib;
            ConfirmAfterChangeCaption = Context?.AfterChangeConfirmation != null ? I18N.S00UpdateAfterChange : I18N.S00ConfirmAfterChange;

            LibAfterChangeVisibility = Visibility.Collapsed;
            VibAdmissionVisibility = Visibility.Collapsed;
            VibAdmissionDischargeVisibility = Visibility.Collapsed;
            VibPreliminaryVisibility = Visibility.Collapsed;
            VibConfirmationVisibility = Visibility.Collapsed;
            // `== true` also covers a null institution, which counts as disabled.
            if (Context?.ResponsibleInstitution?.IsVibConfirmationEnabled == true && Context?.Patient != null && checkUserPrivilege.CanConfirmVib(Context.User))
            {
                LibAfterChangeVisibility = Context.ResponsibleInstitution.HasOtherChangesVibConfirmation ? Visibility.Visible : Visibility.Collapsed;

                bool hasAdmissionDate = Context.AdmissionDateTime.HasValue;
                // An admission counts as recent if it falls inside the alert window. Example: with
                // AdmissionDischargeAlertTimeoutInDays = 3 and now the 10th at noon, an admission
                // received after the 7th at noon qualifies.
                bool hasAdmissionInTimeInterval =
                    Context.Patient.LastReceivedAdmissionDateTime.HasValue &&
                    Context.Patient.LastReceivedAdmissionDateTime.Value > clock.Now.AddDays(Context.AdmissionDischargeAlertTimeoutInDays * (-1));
                // The admission, preliminary and discharge buttons need the admission hospital to
                // be in the same branch as the current institution, plus either an admission date
                // on the context or a recent admission.
                if (Context.AdmissionHospitalAndCurrentInstBelongToSameBranch && (hasAdmissionDate || hasAdmissionInTimeInterval))
                {
                    VibPreliminaryVisibility = Context.ResponsibleInstitution.HasPreliminaryAdmissionVibConfirmation ? Visibility.Visible : Visibility.Collapsed;
                    VibAdmissionVisibility = Context.ResponsibleInstitution.HasAdmissionVibConfirmation ? Visibility.Visible : Visibility.Collapsed;
                    VibAdmissionDischargeVisibility = Context.ResponsibleInstitution.HasDischargeVibConfirmation ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    VibPreliminaryVisibility = Visibility.Collapsed;
                    VibAdmissionVisibility = Visibility.Collapsed;
                    VibAdmissionDischargeVisibility = Visibility.Collapsed;
                }

                // The container is shown when at least one of the four confirmation buttons is
                // visible.
                bool allConfirmationsNotShown = VibPreliminaryVisibility == Visibility.Collapsed && VibAdmissionVisibility == Visibility.Collapsed &&
                                                VibAdmissionDischargeVisibility == Visibility.Collapsed && LibAfterChangeVisibility == Visibility.Collapsed;
                VibConfirmationVisibility = !allConfirmationsNotShown ? Visibility.Visible : Visibility.Collapsed;
            }

            // Confirming also needs a context that is not read-only, even when the buttons are
            // shown.
            CanConfirmVib = Context != null && !Context.IsReadOnly && VibConfirmationVisibility == Visibility.Visible;
            // The combined clipboard-and-confirm button needs both parts visible. The clipboard
            // part is only visible for hospital organisations.
            CopyToClipBoardAndVibConfirmationButtonVisible =
                VibConfirmationVisibility == Visibility.Visible && CopyVibToClipboardVisibility == Visibility.Visible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Runs an automatic KJ lookup when the last one is missing or too old. It is skipped with
        /// no patient, while sign-and-send is busy for this patient (which also shows a notice), or
        /// when a discharge should start.
        /// </summary>
        void TryAutomaticKjlookup()
        {
            if (Context?.Patient == null || !IsSignAndSendAvailable() || checkUserPrivilege.ShouldStartDischarge(Context?.User, Context?.PatientDischarge))
            {
                return;
            }

            // Example: with a 15-minute OpenSamstemmingTimeout and a last KJ lookup 20 minutes
            // ago, a new lookup is sent; at 10 minutes it is not.
            if (!Context.Patient.LastKjLookup.HasValue || (clock.Now - Context.Patient.LastKjLookup.Value) > configurationService.OpenSamstemmingTimeout)
            {
                DoKjLookup(isAutomaticLookup: true, forceKjAuthentication: false, combinedQueryResponse: null);
            }
        }

        /// <summary>
        /// Chooses which lookup to run when a patient is opened. A discharge forces an RF-only
        /// lookup. A GP whose patient is not subscribed to M8 gets a combined or single lookup.
        /// Otherwise a lookup is sent only when Item1 of the latest RF lookup info is false or an
        /// RF lookup is pending; if not, only the KJ staleness check runs.
        /// </summary>
        void RequestPermissionsFromPatient()
        {
            // IsSignAndSendAvailable is tested last, so its notification only appears when every
            // other guard has passed.
            if (Context.Patient == null || !Context.IsRfAvailable || ShouldPatientNotAutoLookupRF() || !IsSignAndSendAvailable())
            {
                return;
            }

            if (isDoingMultidoseAnsvarligRegistration)
            {
                return; // Do not ask for permission which may result in messageboxes, when doing an automatic registration for multi dose
            }

            var patient = Context.Patient;
            bool hasPendingRfLookup = Context?.Patient?.PendingActions != null &&
                                      Context.Patient.PendingActions.Any(x => x == CodingSystems.PatientPendingActions.RfLookup);

            if (checkUserPrivilege.ShouldStartDischarge(Context?.User, Context?.PatientDischarge))
            {
                SignAndSendRfLookup(automaticLookup: true, forceSending: true);
            }
            else if (Context.UserIsGpForPatient && patient.IsSubscribingToReceiveM8 != true)
            {
                // The multidose flag is cleared around this lookup so its callbacks treat it as an
                // ordinary lookup. The previous value is put back once the call returns.
                bool oldValue = isRegisteringAsMultidoseResponsible;
                isRegisteringAsMultidoseResponsible = false;
                SignAndSendCombinedOrSingleLookup(false);
                isRegisteringAsMultidoseResponsible = oldValue;
            }
            else
            {
                bool hasResents = rfQueryHandler.GetLatestRfLookupInfo(Context).Item1;
                if (!hasResents || hasPendingRfLookup)
                {
                    SignAndSendCombinedOrSingleLookup(hasPendingRfLookup);
                }
                else
                {
                    TryAutomaticKjlookup();
                }
            }
        }

        /// <summary>
        /// Returns true only when a patient record exists, HasNoFnrAndDnr is set, and the service
        /// knows no reference numbers for the patient. A null inner Patient gives false, which
        /// allows the automatic lookup.
        /// </summary>
        bool ShouldPatientNotAutoLookupRF()
        {
            return Context.Patient.Patient != null && Context.Patient.Patient.HasNoFnrAndDnr && !patientService.HasKnownReferenceNumbers(Context.Patient.Id);
        }

        /// <summary>
        /// A combined RF+KJ lookup is sent in three cases: consent was given now while KJ lookup is
        /// enabled, consent was given in a previous lookup (KjLookupEnabled is not checked then),
        /// or no consent is needed. Otherwise an RF-only lookup follows unless the consent dialog
        /// was aborted.
        /// </summary>
        void SignAndSendCombinedOrSingleLookup(bool hasPendingRfLookup)
        {
            RegisterPatientConsentResult consentResult = AskForKjLookupConsent(isAutomaticLookup: true);
            if ((KjLookupEnabled && consentResult.ConsentGiven == ConsentValue.ConsentGivenOnThisLookup) || consentResult.ConsentGiven == ConsentValue.ConsentGivenInPreviousLookup || !consentResult.ConsentNeeded)
            {
                SignAndSendCombinedLookup(consentResult.ConsentNeeded, consentResult.ConsentGiven);
            }
            else if (!consentResult.Abort)
            {
                SignAndSendRfLookup(automaticLookup: true, forceSending: hasPendingRfLookup);
            }
        }

        bool IsSignAndSendAvailable()
        {
            // Unavailable only while a sign-and-send is in progress for this same patient id; a
            // send for another patient does not block. Context.Patient is dereferenced, so both
            // the context and its patient must be set.
            bool isSignAndSendAvailable = !(S22SignAndSendPrescriptionViewModel.SignAndSendInProgress && S22SignAndSendPrescriptionViewModel.SendingForPatientId == Context.Patient.Id);
            if (!isSignAndSendAvailable)
            {
                messageBoxPresenter.ShowNotification(I18N.S00SendingToRf, I18N.S00UnableToSendM95);
            }
            return isSignAndSendAvailable;
        }

        /// <summary>
        /// When both PLL and general M25 comments exist, both kinds are shown, the one with the
        /// older Created first. The first entry of each kind in list order is compared. Example:
        /// PLL at 09:00 and general at 10:00 shows PLL first; equal times take the else branch and
        /// show general first.
        /// </summary>
        void ShowPatientGeneralComment()
        {
            bool showPllComment = Context.Patient.M25GeneralComments.Any(m => m.IsPllMessage.GetValueOrDefault(false));

            if (showPllComment && Context.Patient.M25GeneralComments.Any(m => !m.IsPllMessage.GetValueOrDefault(false)))
            {
                // we need to show both types of comment here because the could have been sent in different queries
                PatientM25GeneralComment lastGeneralComment = Context.Patient.M25GeneralComments.First(m => !m.IsPllMessage.GetValueOrDefault(false));
                PatientM25GeneralComment lastPllComment = Context.Patient.M25GeneralComments.First(m => m.IsPllMessage.GetValueOrDefault(false));
                // check if we should show PLL comments first
                if (lastPllComment.Created < lastGeneralComment.Created)
                {
                    generalCommentPresenter.ShowComments(Context, onlyPll: true, messageId: null);
                    generalCommentPresenter.ShowComments(Context, onlyPll: false, messageId: lastGeneralComment.Id);
                }
                else
                {
                    generalCommentPresenter.ShowComments(Context, onlyPll: false, messageId: lastGeneralComment.Id);
                    generalCommentPresenter.ShowComments(Context, onlyPll: true, messageId: null);
                }
            }
            else
            {
                // With only one kind present, onlyPll is true exactly when that kind is PLL.
                generalCommentPresenter.ShowComments(Context, onlyPll: showPllComment, messageId: null);
            }
        }

        void ShowVibPreliminaryAdmission()
        {
            preliminaryVibConfirmationPresenter.ShowPreliminaryVibConfirmationScreenInReadOnly(Context.PreliminaryAdmissionVibConfirmation);
        }

        /// <summary>
        /// Public so it can serve as the registration callback. Both multidose flags are raised for
        /// the forced RF lookup.
        /// </summary>
        public void SignAndSendM95AndM911()
        {
            if (!IsSignAndSendAvailable())
            {
                return;
            }

            // The chained assignment sets the field to true and then gives the property the same
            // value.
            IsRegisteringAsMultidoseResponsibleAndM25Pending = isRegisteringAsMultidoseResponsible = true;
            try
            {
                SignAndSendRfLookup(automaticLookup: false, forceSending: true);
            }
            finally
            {
                // Only the field is reset. IsRegisteringAsMultidoseResponsibleAndM25Pending stays
                // true after the lookup.
                isRegisteringAsMultidoseResponsible = false;
            }
        }

        /// <summary>
        /// Sends an RF lookup: a full M911+M95 lookup when the user has full RF access, otherwise
        /// the limited query. Both handlers return whether the M8 check should be skipped. Any
        /// exception, including a null context, is rethrown as ApplicationErrorException with the
        /// full exception text. The finally block clears the communicating state and the edit-info
        /// visibility either way.
        /// </summary>
        void SignAndSendRfLookup(bool automaticLookup, IList<string> referenceNumbers = null, bool forceSending = false)
        {
            bool shouldSkipCheckForM8 = false;
            try
            {
                IsCommunicating = true;
                if (Context == null)
                {
                    throw new ArgumentNullException();
                }

                SetPatientEditInfoVisibility(true);
                if (checkUserPrivilege.HasFullRfAccess(Context.User))
                {
                    // The two handlers take their callbacks in opposite order: M911 then M95 here,
                    // M95 then M911 for the limited query.
                    shouldSkipCheckForM8 = rfQueryHandler.SendM911AndM95WithHandling(Context, referenceNumbers, forceSending, isRegisteringAsMultidoseResponsible, automaticLookup,
                        (lookupResponse, combinedLookup, refNumbers) => ProcessM911Response(lookupResponse, combinedLookup, refNumbers),
                        (response, showAlerts) => ProcessM95Response(response, showAlerts));
                }
                else
                {
                    shouldSkipCheckForM8 = rfQueryHandler.SendLimitedQueryWithHandling(Context, referenceNumbers, forceSending, isAutomaticLookup: automaticLookup,
                        (response, showAlerts) => ProcessM95Response(response, showAlerts),
                        (lookupResponse, combinedLookup, refNumbers) => ProcessM911Response(lookupResponse, combinedLookup, refNumbers));
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(I18N.S00M95RequestErrorTitle,
                    I18N.S00M95RequestErrorMessage,
                    ex.ToString());
            }
            finally
            {
                IsCommunicating = false;
                SetPatientEditInfoVisibility(false);
            }

            // This follow-up runs only after a send that did not throw.
            // TryM8RegistrationForFastlege checks the GP and session conditions again itself.
            if (FastlegeHasChangedorDoesNotExist && !shouldSkipCheckForM8)
            {
                TryM8RegistrationForFastlege();
            }
            // When the handler asks to skip the M8 check during a discharge, the main window is
            // force-closed.
            if (shouldSkipCheckForM8 && checkUserPrivilege.ShouldStartDischarge(Context.User, Context.PatientDischarge))
            {
                mainViewProvider.ForceCloseWindow();
            }
            // Dependent views are refreshed with every update flag after each completed send.
            InformLibNibFibVaccinations(UpdateFlags.All);
        }

        /// <summary>
        /// Sends RF and KJ together. A KJ response that needs HelseId authentication triggers a
        /// forced KJ lookup. If DoKjLookup reports the window was not closed, samstemming opens on
        /// the combined result. A KJ response needing KJ knowledge shows the approval link. Any
        /// other non-null response goes to HandleCombinedLookupResponse.
        /// </summary>
        void SignAndSendCombinedLookup(bool consentNeeded, ConsentValue lookupConsent)
        {
            CombinedLookupResponse combinedQueryResponse = null;
            try
            {
                if (Context == null)
                {
                    throw new ArgumentNullException();
                }

                combinedQueryResponse = combineQueries.LookupPatientMedications(Context, consentNeeded, lookupConsent,
                    (response, showAlerts) => ProcessM95Response(response, showAlerts),
                    (response, combinedLookup, refNumbers) => ProcessM911Response(response, combinedLookup, refNumbers)
                );

                if (combinedQueryResponse != null)
                {
                    if (combinedQueryResponse.KjResponse != null && combinedQueryResponse.KjResponse.NeedsHelseIdAuthentication)
                    {
                        bool isClosed = DoKjLookup(isAutomaticLookup: true, forceKjAuthentication: true, combinedQueryResponse: combinedQueryResponse);
                        if (!isClosed)
                        {
                            OpenSamstemmingAfterKjLookup(combinedQueryResponse.CombinedResponse, combinedLookup: true);
                        }
                    }
                    else if (combinedQueryResponse.KjResponse != null && combinedQueryResponse.KjResponse.NeedsKjKnowledge)
                    {
                        messageBoxPresenter.ShowNotificationWithHttpLink(I18N.S00NeedsKjKnowledgeTitle, I18N.S00NeedsKjKnowledgeText,
                            I18N.S00NeedsKjKnowledgeLinkText, configurationService.KjApprovalEndpoint);
                    }
                    else
                    {
                        HandleCombinedLookupResponse(combinedQueryResponse);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException("Combined query error",
                    "Querying RF and KJ simultaneously resulted in an error",
                    ex.ToString());
            }

            // Lifted comparisons with null yield false here, so a null response or a null
            // KjResponse skips the M8 registration. It runs only for a completed lookup with no
            // HelseId step and NoSuccess false.
            if (FastlegeHasChangedorDoesNotExist && combinedQueryResponse?.KjResponse?.NeedsHelseIdAuthentication == false &&
                combinedQueryResponse?.NoSuccess == false)
            {
                TryM8RegistrationForFastlege();
            }
        }

        /// <summary>
        /// The status presenter decides what follows a combined lookup. On Continue, only the first
        /// true flag acts, in this order: new RF lookup, new KJ lookup, KJ samstemming, consent not
        /// given, RF samstemming. The M25 history and background statistics are refreshed after
        /// that step.
        /// </summary>
        void HandleCombinedLookupResponse(CombinedLookupResponse combinedQueryResponse)
        {
            try
            {
                IsProcessingPllCommunications = true;
                LookupStatusHandling statusHandling = s109HandleLookupStatusPresenter.HandleCombinedLookup(combinedQueryResponse, Context);
                if (statusHandling.Continue)
                {
                    if (combinedQueryResponse?.M95Response != null)
                    {
                        UpdateLastM95TimeOnPatient(combinedQueryResponse.M95Response.M95QueryTime, combinedQueryResponse.M95Response.PatientReservations);
                    }

                    if (statusHandling.TriggerNewRfLookup)
                    {
                        if (checkUserPrivilege.HasFullRfAccess(Context.User))
                        {
                            // The return value is ignored here, so no M8 or discharge follow-up
                            // runs on this path.
                            rfQueryHandler.SendM911AndM95WithHandling(Context, statusHandling.ReferenceNumbers, forceSending: true, isRegisteringAsMultidoseResponsible, isAutomaticLookup: false,
                                (lookupResponse, combinedLookup, refNumbers) => ProcessM911Response(lookupResponse, combinedLookup, refNumbers),
                                (response, showAlerts) => ProcessM95Response(response, showAlerts));
                        }
                        else
                        {
                            // user is not allowed to do full (M95+M911) RF lookup
                            rfQueryHandler.SendLimitedQuery(Context, statusHandling.ReferenceNumbers, forceSending: true, isAutomaticLookup: false,
                                (response, showAlerts) => ProcessM95Response(response, showAlerts),
                                (lookupResponse, combinedLookup, refNumbers) => ProcessM911Response(lookupResponse, combinedLookup, refNumbers));
                        }
                    }
                    else if (statusHandling.TriggerNewKjLookup)
                    {
                        // A QueryTime equal to DateTime.MinValue counts as unset and keeps the
                        // previous LastKjLookup.
                        Context.Patient.LastKjLookup = !combinedQueryResponse.KjResponse.QueryTime.Equals(DateTime.MinValue) ? combinedQueryResponse.KjResponse.QueryTime : Context.Patient.LastKjLookup;
                        DoKjLookup(isAutomaticLookup: false, forceKjAuthentication: false, combinedQueryResponse: null);
                    }
                    else if (statusHandling.OpenSamstemmingForKj)
                    {
                        OpenSamstemmingAfterKjLookup(combinedQueryResponse.CombinedResponse, combinedLookup: true);
                    }
                    else if (statusHandling.PatientConsentNotGiven)
                    {
                        //pasienten har ikke gitt samtykke til å innhente PLL, PLO, oppslag i RF
                        //denne går på sesjons-id og fastlege så da må vi redde denne selv også
                        if (combinedQueryResponse.M95SessionId.HasValue)
                        {
                            rfQueryHandler.SetM95SessionId(combinedQueryResponse.M95SessionId.Value);
                        }

                        if (combinedQueryResponse.NotifyDifferentUserForm25)
                        {
                            messageBoxPresenter.ShowNotification(I18N.S00OtherNonMdDoctorChangedLastM251Title, I18N.S00OtherNonMdDoctorChangedLastM251Message);
                        }
                        // Consent-not-given shows the combined response. The RF branch below shows
                        // the M911 response. Both pass an empty reference list.
                        ShowSamstemming(combinedQueryResponse.CombinedResponse, readOnly: false, registerMultidoseDoctorInDatabase: isRegisteringAsMultidoseResponsible, fromMdRegistrationNotResponse: false, showLibSebra: false, new List<string>());
                    }
                    else if (statusHandling.OpenSamstemmingForRf)
                    {
                        if (combinedQueryResponse.NotifyDifferentUserForm25)
                        {
                            messageBoxPresenter.ShowNotification(I18N.S00OtherNonMdDoctorChangedLastM251Title, I18N.S00OtherNonMdDoctorChangedLastM251Message);
                        }
                        ShowSamstemming(combinedQueryResponse.M911Response, readOnly: false, registerMultidoseDoctorInDatabase: isRegisteringAsMultidoseResponsible, fromMdRegistrationNotResponse: false, showLibSebra: false, new List<string>());
                    }
                    multidoseHistory.ViewModel.LoadM25HistoryIsNeeded();

                    DispatcherHelper.RefreshBackgroundStatistics();
                }
                else if (combinedQueryResponse.KjResponse != null && (combinedQueryResponse.KjResponse?.KjErrorMessages == null || !combinedQueryResponse.KjResponse.KjErrorMessages.Any()))
                {
                    Context.Patient.LastKjLookup = !combinedQueryResponse.KjResponse.QueryTime.Equals(DateTime.MinValue) ? combinedQueryResponse.KjResponse.QueryTime : Context.Patient.LastKjLookup;
                    // LastKjLookup is changed on the existing patient object rather than by
                    // reassigning Context.Patient, so the Patient change is raised by hand.
                    OnContextPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Patient"));
                }
            }
            finally
            {
                // Reset in finally so the processing state clears even if the presenter or a
                // lookup throws.
                IsProcessingPllCommunications = false;
                SetPatientEditInfoVisibility(false);
            }
        }

        /// <summary>
        /// Applies an M911 lookup response, in this order: error dialog, M95 time, multidose
        /// agreement, discharge status, lookup timestamps, replacing Context.Patient, VIB items,
        /// general comments, samstemming, queue counters, M25 history. Later steps read the
        /// replaced Context.Patient.
        /// </summary>
        void ProcessM911Response(LookupResponse response, bool combinedLookup, IList<string> referenceNumbers)
        {
            try
            {
                IsProcessingPllCommunications = true;
                bool displayed = HandleM911Errors(response);

                if (response?.QueryTime != null)
                {
                    UpdateLastM95TimeOnPatient(response.QueryTime.Value, response.PatientReservations);
                }

                if (response?.Patient != null)
                {
                    // During a multidose registration with pharmacy information, the agreement
                    // level becomes PLO when PloInfo has another contract and Private otherwise.
                    // It is set on both the response patient and the current patient.
                    if (isRegisteringAsMultidoseResponsible && response?.HasMultidosePharmacyInformation == true && Context.Patient.PloInfo?.WithAnotherContract == true)
                    {
                        response.Patient.MultidoseAgreementLevel = Context.Patient.MultidoseAgreementLevel = CodingSystems.MultidoseAgreement.PLO;
                    }
                    else if (isRegisteringAsMultidoseResponsible && response?.HasMultidosePharmacyInformation == true)
                    {
                        response.Patient.MultidoseAgreementLevel = Context.Patient.MultidoseAgreementLevel = CodingSystems.MultidoseAgreement.Private;
                    }

                    // An error dialog already shown suppresses the discharge step. The notice is
                    // skipped only when this same user sent the discharge within the last hour.
                    // Example: sent by this user 30 minutes ago gives no notice, but the status is
                    // still set to Answered.
                    if (!displayed && checkUserPrivilege.ShouldStartDischarge(Context.User, Context.PatientDischarge))
                    {
                        if (Context.PatientDischarge.SentBy != Context.User.Id || (clock.Now - Context.PatientDischarge.SentAt) > TimeSpan.FromHours(1))
                        {
                            messageBoxPresenter.ShowNotification(I18N.S01To05PatientDischargeTitle, I18N.S01To05PatientDischargeMessage);
                        }
                        Context.PatientDischarge = response.Patient.Discharge = patientDischargeService.SetDischargeStatus(Context.PatientDischarge.Id, PatientDischargeStatus.Answered);
                    }
                    // bevarer tidspunkt for siste sendte m95
                    if (!M95IsBeingSent)
                    {
                        // `== true` treats a null PatientReservations as a full lookup.
                        if (response.PatientReservations == true)
                        {
                            response.Patient.LastLimitedM95Time = clock.Now;
                        }
                        else
                        {
                            response.Patient.LastFullM95Time = clock.Now;
                        }

                        response.Patient.LastLookupDoneByUser = Context.User.Id;
                    }
                    else
                    {
                        // While an M95 is being sent, the timestamps are copied from the current
                        // patient so the replacement object below does not lose them.
                        response.Patient.LastLimitedM95Time = Context.Patient.LastLimitedM95Time;
                        response.Patient.LastFullM95Time = Context.Patient.LastFullM95Time;
                        response.Patient.LastLookupDoneByUser = Context.Patient.LastLookupDoneByUser;
                    }

                    // The whole patient is replaced, so every value to keep must already be copied
                    // onto response.Patient.
                    Context.Patient = response.Patient;

                    if (lib?.ViewModel != null)
                    {
                        lib.ViewModel.UpdateCanAnswerPrescriptionQuestions();
                    }
                }

                if (response != null && !response.ShowLibSamstemming && response.VibItems != null)
                {
                    // We do not process these now if we are about to sign and send a prescription.
                    // Instead we will keep them and process them after the M95 message has been signed and sent.
                    if (!M95IsBeingSent)
                    {
                        // load in m912 items into the S01 ViewModel
                        LoadRfListForPatient(new RfResponse { VibItemsFromFm = response.VibItems.ToList() });
                    }
                    else
                    {
                        m912ItemsThatHaveToBeAddedToM96Processing = response.VibItems.ToList();
                    }
                }
                else
                {
                    // Reached when the response is null, asks for LIB samstemming, or has no VIB
                    // items. A missing item list becomes an empty list.
                    SetVibsFromLookupResponse(response?.VibItems != null ? response.VibItems.ToList() : new List<VibItemInfoBase>(), null);
                }

                if (Context.Patient?.M25GeneralComments != null && Context.Patient.M25GeneralComments.Count > 0)
                {
                    ShowPatientGeneralComment();
                }

                // Combined lookups leave samstemming to HandleCombinedLookupResponse, so it is
                // shown here only for single lookups.
                if (response != null && !combinedLookup)
                {
                    if (response.Samstemming?.NotifyDifferentUserForm251 == true)
                    {
                        messageBoxPresenter.ShowNotification(I18N.S00OtherNonMdDoctorChangedLastM251Title, I18N.S00OtherNonMdDoctorChangedLastM251Message);
                    }
                    if (response != null && !combinedLookup)
                    {
                        ShowSamstemming(response, readOnly: false, registerMultidoseDoctorInDatabase: isRegisteringAsMultidoseResponsible, fromMdRegistrationNotResponse: false, showLibSebra: true, referenceNumbers);
                    }
                }

                if (isRegisteringAsMultidoseResponsible)
                {
                    // Queue counters are refreshed only during a multidose registration.
                    UpdateSigningQueueCounters(true);
                }
                multidoseHistory.ViewModel.LoadM25HistoryIsNeeded();
            }
            finally
            {
                IsProcessingPllCommunications = false;
                SetPatientEditInfoVisibility(false);
            }
        }

        /// <summary>
        /// Applies an M95 response after merging in the buffered M912 items. A buffered item is
        /// added only if its HistoryGroupId is not already among the response items. Example:
        /// response groups {A,B} and buffer {B,C} give A, B, C. The response must not be null.
        /// </summary>
        void ProcessM95Response(RfResponse response, bool showAlerts)
        {
            try
            {
                IsProcessingM95Communications = true;
                HandleM95Errors(response, showAlerts);
                var itemsAlreadyInTheResult = response.VibItemsFromFm.Select(x => x.HistoryGroupId);
                // ToList runs the filter before anything is appended, so buffered items are
                // compared only against the response's own items.
                m912ItemsThatHaveToBeAddedToM96Processing.Where(x => !itemsAlreadyInTheResult.Contains(x.HistoryGroupId)).ToList().ForEach(x => response.VibItemsFromFm.Add(x));

                LoadRfListForPatient(response);
                // The buffer is emptied after loading, so each buffered item is merged once.
                m912ItemsThatHaveToBeAddedToM96Processing = new List<VibItemInfoBase>();
                SignAndSendM97Batch();
            }
            finally
            {
                IsProcessingM95Communications = false;
                SetPatientEditInfoVisibility(false);
            }
        }

        /// <summary>
        /// Shows one dialog listing every error unless all errors carry the PatientReservations
        /// code. Each line reads "code: text", joined by newlines when there are several. The
        /// return value tells ProcessM911Response whether a dialog was shown, and a true value
        /// suppresses the discharge notice.
        /// </summary>
        private bool HandleM911Errors(LookupResponse response)
        {
            bool displayed = false;
            if (response?.ErrorMessages != null && response.ErrorMessages.Any())
            {
                IEnumerable<CV> errors = response.ErrorMessages;
                if (errors.Any(x => x.V != CodingSystems.EReseptErrorCodes.PatientReservations.V))
                {
                    var title = I18N.S00RfLookupErrorTitle;
                    var msg = errors.Count() == 1 ? $"{errors.First().V}: {errors.First().DN}" : string.Join("\n", errors.Select(message => $"{message.V}: {message.DN}"));
                    ShowErrorDialog(title, msg);
                    displayed = true;
                }
            }
            return displayed;
        }
    }
}
