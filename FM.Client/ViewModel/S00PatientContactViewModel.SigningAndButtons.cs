/*
 * Works out which buttons and menu entries the patient contact view enables, shows and labels, and
 * runs the actions behind them. The actions cover signing and sending the queue, fetching delivery
 * details, registering PLL, delivery requests and navigating back. UpdateButtonState is the
 * central refresh: it derives each flag from Context, user privileges, queue counters and the last
 * rf/KJ lookup, then calls the Samstemming, printout and PLL helpers. SignAndSend runs a chain of
 * confirmation dialogs and returns early at each refusal. IsDoingSignAndSend is set before the
 * signing dialog opens and gates most other buttons, so every early exit after setting it must
 * clear it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Client.ViewModel.HelperClasses.S02;
using FM.Client.ViewModel.HelperClasses.S03;
using FM.Client.ViewModel.HelperClasses.S25;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Inbox;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
    public partial class S00PatientContactViewModel : ContextAwareViewModelBase<S00PatientContactViewModel>, IHelpContextProvider, IAllUpdateBlockAware, IContainListOfPrescriptions, IContextChangeParticipant, IControlSelectedMedicationInContext, IWantToBeNotifiedWhenMainViewHasClosed
    {
        /// <summary>
        /// Picks the current or rf-found prescriptions that should be cleaned up because they are
        /// recalled in rf and have no counterpart in the new vibItems list.
        /// </summary>
        private List<VibItemInfoBase> FindVibItemsForCleanup(List<VibItemInfoBase> vibItems)
        {
            // The first filter applies only to Prescriptions, but the RecalledRf filter comes
            // after Concat, so it applies to the PrescriptionsFromRf entries as well. For example,
            // a prescription with stop date yesterday that is still in VIB passes the first
            // filter. It is kept only if its state is RecalledRf and GetOldItemsByNew finds no
            // match for it in vibItems.
            var itemsForCleanup = Prescriptions
                .Where(p => (p.VibItemTreatmentStopDate != DateTime.MinValue && p.VibItemTreatmentStopDate <= clock.Today) || !p.InVib) // Ta med elementer når behandlingsstopp har nådd eller passert, eller elementet er ute av VIB
                .Concat(PrescriptionsFromRf) // Ta med elementer funnet ved siste rf-oppslag
                .Where(p => p.VibItemState == VibItemStates.RecalledRf) // Behold kun elementer som er tilbakekalt i rf
                .Where(p => !GetOldItemsByNew(vibItems, p).Any()) // Ta med alle elementer som ikke finnes i ny VIB fra vibItems.
                .ToList();

            return itemsForCleanup;
        }

        public void SignAndSendM97Batch(IList<string> prescriptionIds = null)
        {
            // With no ids given, the method takes every VIB prescription whose delivery info can
            // be fetched and which an rf lookup would still update. An explicitly passed empty
            // list is not replaced and leads to the early return below.
            var ids = prescriptionIds ??
                Prescriptions
                    .Where(p => p.InVib && p.CanFetchDeliveryInfo && !p.WillNotBeUpdatedByRfLookup)
                    .Select(p => p.PrescriptionId)
                    .ToList();

            if (ids.Count <= 0)
                return;


            // Flags the matching LIB rows as fetching before the messages go out, so the view can
            // show progress while the sending and its callbacks are pending.
            foreach (var item in lib.ViewModel.Vib.Items.Where(l => ids.Any(id => id == l.PrescriptionId)))
            {
                item.IsFetchingDeliveryDetails = true;
            }
            // M97MessageSentCallback is handed over as the callback and receives a prescription id
            // together with its delivery details.
            rfQueryHandler.SignAndSendM97Messages(Context, ids, M97MessageSentCallback);
        }

        /// <summary>
        /// Applies the delivery details returned for one prescription. Null or empty ids, and ids
        /// that no longer match any entry in Prescriptions, are ignored.
        /// </summary>
        private void M97MessageSentCallback(string prescriptionId,
            IList<DeliveryDetail> deliveryDetails,
            bool? isDetailCompatible)
        {
            if (!string.IsNullOrEmpty(prescriptionId))
            {
                var item = Prescriptions.FirstOrDefault(p => p.PrescriptionId == prescriptionId);
                if (item != null)
                {
                    // The single prescription is wrapped into a one-entry dictionary keyed by its
                    // PrescriptionId and a one-element list, to fit UpdatePrescriptionsWithM96.
                    // The work runs through DispatcherHelper.ExecuteOnSeparateThread, and the out
                    // result is discarded.
                    DispatcherHelper.ExecuteOnSeparateThread(() => UpdatePrescriptionsWithM96(new Dictionary<string, VibItemInfoBase> { { item.PrescriptionId, item } }, new List<VibItemInfoBase> { item }, deliveryDetails, isDetailCompatible, out _));
                }
            }
        }

        /// <summary>
        /// Decides whether the Samstemming button is enabled and which tooltip it shows. A
        /// privilege that always allows opening overrides the rest; otherwise rfQueryButtonBehavior
        /// decides from a recent enough rf or KJ lookup and the multidose state.
        /// </summary>
        private void UpdateSamstemmingButtonState()
        {
            var canAlwaysOpenSamstemming = Context != null && checkUserPrivilege.CanAlwaysOpenSamstemming(Context.User, Context.LocalOrganizationIsPlo,
                                                                   Context.LocalOrganizationIsHospital, Context.LocalOrganizationIsFastlege,
                                                                   Context.LocalOrganizationIsDentist, currentUserInstitution?.HelseIdClientConfiguration != null);

            var isReadOnly = Context == null || Context.IsReadOnly;
            // The lookup info is a pair: Item1 tells whether the last rf lookup is valid, and
            // Item2 whether Informasjon til helsepersonell may be used. A null result counts as
            // false for both.
            var latestLookupInfo = rfQueryHandler.GetLatestRfLookupInfo(Context);
            var hasValidLookup = latestLookupInfo != null && latestLookupInfo.Item1;
            var canUseInformasjonTilHelsepersonell = latestLookupInfo != null && latestLookupInfo.Item2;
            var hasValidCacheWithinKj = false;
            // The KJ cache is only consulted as a fallback, when there is no valid rf lookup and
            // KjerneJournal can be used.
            if (!hasValidLookup && CanUseKjerneJournal)
            {
                hasValidCacheWithinKj = kjernejournalQueryHandler.LatestKjLookupWithinOpenSamstemmingTimeout(Context);
            }
            bool hasValidCacheWithinOssOrKj = hasValidLookup || hasValidCacheWithinKj;

            var thisDoctorIsMultidoseResponsible = Context?.Patient?.CurrentMultidoseDoctor?.LocalUser != null;
            // The negation of a null bool? stays null, and ?? then turns it into false. A missing
            // Context, Patient or inner Patient therefore yields false.
            var patientHasFnrDnrWithoutDstId = !Context?.Patient?.Patient?.HasNoFnrAndDnr ?? false; // default to FNR/DNR-patient to ensure the privilege isn't granted without having the information available.
            var itemsHaveBeenProcessedSinceLastRfOrKjLookup = false;

            if (Context != null)
            {
                // Items count as processed when there is no M25 time at all, or when the M25 time
                // is earlier than the M95 time. For example, M25 at 09:00 and M95 at 10:00 gives
                // true. M25 at 11:00 after the same M95 gives false, which then clears
                // hasValidCacheWithinOssOrKj below.
                if (Context.Patient?.LastM25Time == null
                    || (Context.Patient.LastM95Time != null && Context.Patient.LastM25Time < Context.Patient.LastM95Time))
                {
                    itemsHaveBeenProcessedSinceLastRfOrKjLookup = true;
                }
                hasValidCacheWithinOssOrKj &= itemsHaveBeenProcessedSinceLastRfOrKjLookup;
            }

            // True when this doctor is multidose responsible and either no M251 has been recorded,
            // or the responsibility became active after the last M251 timestamp. For example,
            // ActiveFrom on the 5th with the last M251 on the 2nd gives true.
            var woildBeAbleToSendM251Now = thisDoctorIsMultidoseResponsible && (Context.Patient.CurrentMultidoseDoctor.LastM251Timestamp == null ||
                (Context.Patient.CurrentMultidoseDoctor.ActiveFrom != null &&
                 Context.Patient.CurrentMultidoseDoctor.LastM251Timestamp != null &&
                    Context.Patient.CurrentMultidoseDoctor.ActiveFrom > Context.Patient.CurrentMultidoseDoctor.LastM251Timestamp));

            // Readonly = man kan ikke gjøre noe som helst, uansett
            // hasValidCacheWithinOssOrKj = hvis man ikke har gjort et aktuelt oppslag til OSS eller KJ innenfor samstemmingens timeout-tid, har man ikke tilgang til samstemming
            IsSamstemmingButtonEnabled = !IsDoingSignAndSend && (canAlwaysOpenSamstemming || rfQueryButtonBehavior.ShouldEnableSamstemming(isReadOnly, hasValidCacheWithinOssOrKj, canUseInformasjonTilHelsepersonell, thisDoctorIsMultidoseResponsible, 
                Context?.LocalOrganizationIsFastlege ?? false, patientHasFnrDnrWithoutDstId, woildBeAbleToSendM251Now, CanUseKjerneJournal, 
                QueueBlockedByUnhandledCave));
            // The tooltip uses hasValidCacheWithinOssOrKj after it was combined with the processed
            // check, so a cache that predates processing still shows the invalid-cache text unless
            // opening is always allowed.
            SamstemmingButtonTooltip = hasValidCacheWithinOssOrKj || canAlwaysOpenSamstemming ? I18N.S00ShowSamstemmingButtonTooltip : I18N.S00ShowSamstemmingButtonTooltipInvalidCache;
        }

        /// <summary>
        /// Update button state to possible ranges.
        /// </summary>
        private void UpdateButtonState()
        {
            var isRfAvailable = Context != null && Context.IsRfAvailable;
            var isReadOnly = Context == null || Context.IsReadOnly;
            var isHospital = Context != null && Context.LocalOrganizationIsHospital;

            // Context?.Patient?... yields false for the multidose flag when Patient is missing, so
            // CanSendM251 is asked without responsibility in that case.
            var thisDoctorIsAuthorizedToSendM25 = Context != null && checkUserPrivilege.CanSendM251(Context.User, Context?.Patient?.CurrentMultidoseDoctor?.LocalUser != null);

            // All conditions must hold, including CanLogout. By operator precedence the M25 clause
            // reads: either the user is not authorized to send M25, or (CanSendM25, all AF items
            // handled and all questions answered) or no M251 is pending in the queue.
            CanSignAndSend = (isRfAvailable
                                  && !IsDoingSignAndSend
                                  && NumberOfMessagesToSign > 0
                                  && Context != null
                                  && checkUserPrivilege.CanSignAndSend(validateForHPrescriptions, Context.User,
                                          HasPendingM5orM1WithSpecialAtcGroup,
                                          HasPendingM5orM1WithoutRefusjonOnLib,
                                          HasPendingMesssagesWithoutHRefhjemmel,
                                          QueueHasM251PendingMessage, isHospital, Context.Patient.LastRfQueryWasLimited,
                                          QueueHasOnlyDraftsPending) &&
                                  (!thisDoctorIsAuthorizedToSendM25 || (CanSendM25 && AllAfItemsAreHandled(CanSendM25, true) && allQuestionsAnswered || !QueueHasM251PendingMessage)) &&
                                        CanLogout);
            var readOnly = Context != null && checkUserPrivilege.IsReadOnly(Context.User);

            var hasRfQueryPrivilege = isRfAvailable &&
                    Context != null &&
                    checkUserPrivilege.CanQueryRf(Context.User) &&
                    !IsDoingSignAndSend;

            IsRfQueryButtonEnabled = rfQueryButtonBehavior.ShouldEnableRfQuery(readOnly, hasRfQueryPrivilege);

            UpdateSamstemmingButtonState();
            // The flag is reset first and only set again below when there is something to print,
            // so an empty print queue always leaves it false.
            CanPrintReseptQueue = false;

            UpdatePrintoutButtonStates();

            bool canPrintResepter = Context != null && checkUserPrivilege.CanPrintResepter(validateForHPrescriptions,
                                                       Context.User,
                                                       configurationService.AssistantCanPrintResepter,
                                                       configurationService.NurseCanPrintResepter,
                                                       HasPendingM1sWithSpecialAtcGroup,
                                                       HasPendingM1WithoutHRefhjemmel,
                                                       HasPendingM1sWithoutRefusjonOnLib,
                                                       isHospital, CanProceedFromOwner);

            if (NumberOfMessagesToPrint > 0)
            {
                CanPrintReseptQueue = canPrintResepter && !isReadOnly && Context != null && NumberOfMessagesToPrint > 0 && !IsDoingSignAndSend;
            }

            // Only LIB items are cast to LibItemInfo, because of the IsLib check that precedes the
            // cast.
            PrintAkJournalVisibility = canPrintResepter && Prescriptions != null && Prescriptions.Any(x => x.IsLib && ((LibItemInfo)x).IsAnticoagulant) ? Visibility.Visible : Visibility.Collapsed;
            CanViewApplicationStatus = Context?.Patient != null && Prescriptions != null;

            // Both navigation buttons need a previous context and differ only in NavigatingFrom.
            // At most one of them is visible at a time.
            PreviousContextButtonVisibility = Context?.PreviousContext != null && Context?.User?.InboxPreferences?.NavigatingFrom == Navigation.LargeMultidoseReport ? Visibility.Visible : Visibility.Collapsed;
            InboxReportButtonVisibility = Context?.PreviousContext != null && Context?.User?.InboxPreferences?.NavigatingFrom == Navigation.InboxReport ? Visibility.Visible : Visibility.Collapsed;

            UpdatePrintEmptyKurveSubmenu();

            CanCreateDeliveryRequest = !isReadOnly && isRfAvailable && QueueHasM1PendingMessages && !IsDoingSignAndSend && !SigningQueueHasDeliveryRequest;
            // Removing needs the same as creating, but a delivery request pending in the queue.
            // The two never both show as enabled.
            CanRemoveDeliveryRequest = !isReadOnly && isRfAvailable && QueueHasM1PendingMessages && !IsDoingSignAndSend && SigningQueueHasDeliveryRequest;

            // Logout is offered only in a top-level context; when a previous context exists, the
            // back buttons above are used instead.
            LogoutButtonVisibility = Context != null && Context.PreviousContext == null ? Visibility.Visible : Visibility.Collapsed;

            PrintLibVibVisibility = Context != null ? Visibility.Visible : Visibility.Collapsed;
            PrintLibOnKurveFormVisibility = isHospital ? Visibility.Visible : Visibility.Collapsed;
            // The plain and the submenu variant of the empty kurve printout exclude each other by
            // ShowPrintEmptyKurveSubmenu, and both are collapsed outside hospitals.
            PrintEmptyLibOnKurveFormVisibility = PrintLibOnKurveFormVisibility == Visibility.Visible && !ShowPrintEmptyKurveSubmenu ? Visibility.Visible : Visibility.Collapsed;
            PrintEmptyLibOnKurveFormSubmenuVisibility = PrintLibOnKurveFormVisibility == Visibility.Visible && ShowPrintEmptyKurveSubmenu ? Visibility.Visible : Visibility.Collapsed;

            PrintButtonTooltip = isHospital ? I18N.S00PrintButtonTooltip : I18N.S00PrintButtonTooltipNoKurve;

            // The chained assignment gives the PLO form printout and the dosett printout the same
            // visibility.
            PrintLibOnPloFormVisibility = PrintDosettsVisibility = Context != null && Context.LocalOrganizationIsPlo ? Visibility.Visible : Visibility.Collapsed;

            UpdateCanCreatePllForPatientStatus();
            // PatientBanner may be null; when it is set, multidose comment editing follows the
            // signing state.
            PatientBanner?.SetMultidoseCommentState(IsDoingSignAndSend);
        }

        /// <summary>
        /// Computes visibility, tooltip and CanCreatePllForPatient for the create-PLL button. With
        /// updateUi false, only CanCreatePllForPatient changes, which
        /// RegisterPllByPlacingM251OnQueue relies on to recheck the condition without touching the
        /// view.
        /// </summary>
        private void UpdateCanCreatePllForPatientStatus(bool updateUi = true)
        {
            var userHasContext = Context?.User != null && Context.Patient != null;
            // A full lookup by this user within OpenSamstemmingTimeout in the current session is
            // required before PLL can be created directly.
            var patientIsAlreadyCheckedThisSession = userHasContext && Context.Patient.FullLookupWithinTimeoutAndSession(clock, configurationService.OpenSamstemmingTimeout, Context.User.Id);
            var patientHasInitiatedPll = userHasContext && (Context.Patient.IsPll || QueueHasM251PendingMessage);
            var visibility = CreatePllForPatientVisibility;
            // When PLL is already in place or an M251 is queued, a second line is appended to the
            // tooltip.
            var tooltip = patientHasInitiatedPll ? $"{I18N.S00CreatePllForPatientTooltip}{Environment.NewLine}{I18N.S00PatientHasPllAlready}" : I18N.S00CreatePllForPatientTooltip;
            var currentDoctorIsMultidoseResponsible = checkUserPrivilege.CanSendM251(Context?.User, Context?.Patient?.CurrentMultidoseDoctor?.LocalUser !=  null);

            if (configurationService.PllRegistrationOffer)
            {
                // First branch: the button is shown and enabled only after a recent lookup and
                // while no PLL is initiated. If the lookup is missing, the tooltip gains a hint
                // that an rf lookup is needed.
                if (userHasContext && currentDoctorIsMultidoseResponsible && !Context.Patient.Patient.HasNoFnrAndDnr && Context.PllAvailability != PllAvailability.Inactive && Context.User.Preferences.PllEnabled)
                {
                    visibility = Visibility.Visible;
                    CanCreatePllForPatient = patientIsAlreadyCheckedThisSession && !patientHasInitiatedPll;

                    if (!patientIsAlreadyCheckedThisSession && !patientHasInitiatedPll)
                    {
                        tooltip = $"{tooltip}{Environment.NewLine}{I18N.S00PllCreationNeedsRfLookup}";
                    }
                }
                else if (userHasContext && !Context.Patient.Patient.HasNoFnrAndDnr && currentDoctorIsMultidoseResponsible && !patientHasInitiatedPll && checkUserPrivilege.CanMaintainPll(Context?.User, Context.PllAvailability))
                {
                    visibility = Visibility.Visible;
                    CanCreatePllForPatient = false;
                }
                else
                {
                    visibility = Visibility.Collapsed;
                    CanCreatePllForPatient = false;
                }
            }
            else
            {
                // With the offer turned off, the button is hidden, and CanCreatePllForPatient
                // keeps whatever value it had before.
                visibility = Visibility.Collapsed;
            }

            if (updateUi)
            {
                CreatePllForPatientVisibility = visibility;
                CreatePllForPatientTooltip = tooltip;
            }
        }

        private void UpdatePrintoutButtonStates()
        {
            // True only when none of the lib, nib and fib VIB lists contains a draft, draft recall
            // or proposed-to-seponate item. A single such item in any of them switches all three
            // printout tooltips to the draft warning.
            HasNoDraftsInVib = (lib.ViewModel.Vib.Items.Count(x => x.IsDraft || x.IsDraftRecall || x.IsProposedToSeponateOrDraft) <= 0 &&
                nib.ViewModel.Vib.Items.Count(x => x.IsDraft || x.IsDraftRecall || x.IsProposedToSeponateOrDraft) <= 0 &&
                fib.ViewModel.Vib.Items.Count(x => x.IsDraft || x.IsDraftRecall || x.IsProposedToSeponateOrDraft) <= 0);

            PrintActualLibTooltip = HasNoDraftsInVib ? I18N.S00PrintLibButtonTooltip : I18N.S00CantPrintDraftInVib;
            PrintActualVibTooltip = HasNoDraftsInVib ? I18N.S00PrintVibButton : I18N.S00CantPrintDraftInVib;

            PrintDagensEResepter = HasNoDraftsInVib ? I18N.S00PrintTodaysERpPreTooltip : I18N.S00CantPrintDraftInVib;
        }

        public void NavigateToPreviousContext()
        {
            // The switch happens only if the main view agrees that the current context may be
            // left.
            var notifyMainView = serviceLocator.Get<INotifyWhenMainViewIsClosing>();
            if (notifyMainView.CanSwitchContext(Context))
            {
                this.navigator.TryChangeContext(this.Context.PreviousContext, true);
            }
        }

        public void NavigateToInboxReport()
        {
            var notifyMainView = serviceLocator.Get<INotifyWhenMainViewIsClosing>();
            // The report id is read before the context changes.
            var vibId = Context.User.InboxPreferences.ReportId;
            if (notifyMainView.CanSwitchContext(Context))
            {
                // The previous context is marked as reached from another role before switching
                // back to it.
                Context.PreviousContext.User.InboxPreferences.NavigatingFrom = Navigation.OtherRole;
                this.navigator.TryChangeContext(Context.PreviousContext, true);

                // The change notification needs both contexts outside admin mode, a stored report
                // id with its notification flag set, and an actual VIB change since leaving the
                // inbox.
                if (!Context.PreviousContext.IsInAdminContext && !(Context.PreviousContext.ParentContext?.IsInAdminContext ?? false) && vibId.HasValue && Context.User.InboxPreferences.ShowVibChangeNotification.ContainsKey(vibId.Value) &&
                    Context.User.InboxPreferences.ShowVibChangeNotification[vibId.Value] && vibChangesProvider.VIBHasChangedSinceNavigatingFromInbox(Context))
                {
                    // The flag stores the inverse of the dialog result, so a ticked checkbox
                    // (true) turns further notifications for this report off.
                    Context.User.InboxPreferences.ShowVibChangeNotification[vibId.Value] = !messageBoxPresenter.ShowNotificationWithCheckbox(I18N.S00VIBHasChangedNotification, I18N.S00NotShowVIBNotification);
                }
            }
        }

        public void CreateDeliveryRequest()
        {
            // After the S23 dialog call the patient is reloaded, so queue counters and button
            // states reflect any new delivery request.
            s23Presenter.ShowS23(Context.Patient.Id, Context.Patient.GetCurrentMdHerIdIfLocal(clock));
            LoadForPatient(null, false);
        }

        public void CreatePllForPatient()
        {
            CreatePllForPatient(true, true);
        }

        /// <summary>
        /// Returns true unless the user confirmed and no lookup lies within the timeout. In that
        /// case registration is deferred to the next rf query, which ShowRfQuery opens, and the
        /// method returns false. The public overload always passes lookupWithinTimeout true.
        /// </summary>
        private bool CreatePllForPatient(bool isManual, bool lookupWithinTimeout)
        {
            var createPllWithoutRfLookup = true;
            var message = I18N.S00CreatePllForPatientMessage;
            var title = I18N.S00CreatePllForPatientTitle;
            var footerText = (string) null;
            var buttons = MessageBoxButtons.Create(I18N.S00CreatePllForPatientYesButtonText, I18N.UiCancelButton);
            // Index 0 is the yes button; cancelling leaves the state as it is and returns true.
            if (messageBoxPresenter.ShowNotificationWithHttpLink(title, message, footerText, I18N.S00CreatePllForPatientFooterText, I18N.S00CreatePllForPatientLinkText, configurationService.PllLinkText, buttons) == 0)
            {
                if (lookupWithinTimeout)
                {
                    RegisterPllByPlacingM251OnQueue();
                }
                else
                {
                    RegisterPllOnNextRfQuery = true;
                    ShowRfQuery();
                    createPllWithoutRfLookup = false;
                }
            }

            return createPllWithoutRfLookup;
        }

        private void RegisterPllByPlacingM251OnQueue()
        {
            if (Context.Patient != null)
            {
                try
                {
                    // Recomputes the eligibility first, so a stale CanCreatePllForPatient cannot
                    // queue an M251.
                    UpdateCanCreatePllForPatientStatus(false); // update CanCreatePllForPatient without changing visbility/tooltip
                    if (CanCreatePllForPatient)
                    {
                        patientService.PlaceNewM251OnQueue(this.Context.Patient.Id, Guid.Empty);

                        // After queueing, the patient is marked registered, the signing queue
                        // counters are refreshed and the AF prescription header is updated.
                        Context.Patient.PllRegistered = true;
                        this.UpdateSigningQueueCounters(true);
                        this.lib.ViewModel.SetAfPRescriptionHeader();
                    }
                }
                finally
                {
                    // The deferred-registration flag is cleared in finally, so it never survives
                    // an attempt, whether that attempt succeeds, is skipped or throws.
                    RegisterPllOnNextRfQuery = false;
                }
            }
        }

        public void RemoveDeliveryRequest()
        {
            // Disabled at once so the request cannot be started again while the service call is
            // pending.
            CanRemoveDeliveryRequest = false;

            vibService.RemoveDeliveryRequest(Context.Patient.Id, RemoveDeliveryRequestCallback);
        }

        private void RemoveDeliveryRequestCallback(IResult<bool> result)
        {
            // A failure is only reported; the patient is reloaded in both cases so the view
            // matches the stored state.
            if (!result.Successful)
            {
                messageBoxPresenter.ShowNotification(I18N.S00RemoveDeliveryRequestErrorCaption, I18N.S00RemoveDeliveryRequestError);
            }

            LoadForPatient(null, false);
        }

        public void SignAndSend()
        {
            // Does nothing while a signing is running or when the button state forbids signing.
            if (IsDoingSignAndSend || !CanSignAndSend)
                return;

            // Non-M5 messages take the full path with lookup checks and the S22 signing dialog.
            // When only M5 messages are queued, they are sent directly in the else branch.
            if (NumberOfMessagesToSign - NumberOfM5Messages > 0)
            {
                // When PLL should be maintained, the last full lookup is outside the timeout and
                // the user may send M251, signing is refused. The user can only start an rf lookup
                // or cancel, and the method returns in both cases.
                if (
                    checkUserPrivilege.ShouldMaintainPll(Context.User, Context.PllAvailability,
                        Context.Patient.IsPll, Context.Patient.GetMultidoseDoctor(clock)?.LocalUser != null,
                        Context.Patient.LastRfQueryWasLimited) &&
                    !Context.Patient.FullLookupWithinTimeoutAndSession(clock,
                        configurationService.OpenSamstemmingTimeout, Context.User.Id) && 
                    checkUserPrivilege.CanSendM251(Context.User, Context?.Patient?.CurrentMultidoseDoctor?.LocalUser != null))
                {
                    int resultRfLookUp = messageBoxPresenter.ShowQuestion(I18N.S00RfLookUpOldCaption,
                        I18N.S00RfLookupOldPllMessage, MessageBoxButtons.Create(I18N.S00SignAndSendRfLookup, I18N.S00SignAndSendCancel));
                    if (resultRfLookUp == 0)
                    {
                        QueryRfWithReferenceNumbers();
                    }

                    return;
                }
                else if (!Context.Patient.LastM95Time.HasValue || Context.Patient.LastM95Time < clock.Today)
                {
                    // Button 0 starts the lookup and 2 cancels; 1 continues with signing.
                    int result = messageBoxPresenter.ShowQuestion(I18N.S00RfLookUpOldCaption,
                        I18N.S00RfLookUpOldMessage, MessageBoxButtons.Create(I18N.S00SignAndSendRfLookup, I18N.S00SignAndSendContinue,
                            I18N.S00SignAndSendCancel));
                    if (result == 0)
                    {
                        QueryRfWithReferenceNumbers();
                        return;
                    }
                    if (result == 2)
                    {
                        return;
                    }
                }

                // By precedence an item matches when it is Ekspederbar, or when it is
                // UnderEkspedering while still in rf. It must also not be M5 pending or failed and
                // not marked NotRecalledInRF. The warning is skipped when PLL is maintained.
                if(lib?.ViewModel?.Rf.Items != null && lib.ViewModel.Rf.Items.Any(x => 
                            (x.Item.RfReseptStatus == ReseptStatus.Ekspederbar ||
                             x.Item.RfReseptStatus == ReseptStatus.UnderEkspedering && x.Item.VibItemState.V != VibItemStates.NotInRf.V
                            ) && 
                            (x.Item.VibItemState != VibItemStates.M5Pending && x.Item.VibItemState != VibItemStates.M5Failed) && 
                            !x.Item.NotRecalledInRF)
                         && !Context.IsPllMaintained)
                {
                    int resultAFAlert = messageBoxPresenter.ShowNotification(I18N.S00AFAlertPrescriptionsTitle,
                        I18N.S00AFAlertPrescriptionsMessage,
                        MessageBoxButtons.Create(I18N.S00AFAlertContinueButton, I18N.S00SignAndSendCancel), false);
                    // Button 1 is cancel; any other answer continues.
                    if (resultAFAlert == 1)
                    {
                        return;
                    }
                }

                // Under maintained PLL, a locked item that is M1 pending or failed, or a draft
                // that needs no approval, stops signing unless the user confirms. The list in the
                // message names every locked item, not only the matching ones.
                if (Context.IsPllMaintained && lib?.ViewModel?.Vib?.Items != null && lib.ViewModel.Vib.Items.Any(x => 
                x.Item != null && x.IsLocked && (x.Item.VibItemState == VibItemStates.M1Pending || x.Item.VibItemState == VibItemStates.M1Failed || (x.Item.VibItemState == VibItemStates.Draft && !Context.DraftPrescriptionsRequireApproval))))
                {
                    var lockedItemNames = string.Join(Environment.NewLine, lib.ViewModel.Vib.Items.Where(x => x.Item != null && x.IsLocked).Select(x => x.Name));
                    var lockedMessage = $"{I18N.S15PrescriptionLockedAlert}{Environment.NewLine}{Environment.NewLine}{I18N.S00LockedPrescriptionListHeading}:{Environment.NewLine}{lockedItemNames}";
                    var cancelSending = messageBoxPresenter.ShowQuestion(I18N.S15PrescriptionLockedAlertTitle, lockedMessage,
                        MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(1)) == 1;
                    if (cancelSending)
                    {
                        return;
                    }
                }

                // Set before the Cave check; CaveIsUpToDateForM25 and the lib-update path below
                // both clear it again when signing does not proceed.
                IsDoingSignAndSend = true;

                if (CaveIsUpToDateForM25())
                {
                    // When the patient's LIB must be updated first, signing is abandoned and the
                    // patient reloaded.
                    if (patientService.PatientNeedsLibUpdate(Context.Patient.Id))
                    {
                        messageBoxPresenter.ShowNotification(I18N.S00LibNeedsUpdate);
                        IsDoingSignAndSend = false;
                        LoadForPatient(null, false);
                    }
                    else
                    {
                        // The patient is taken now, so results for a patient left while S22 runs
                        // are not merged into the next patient's list.
                        var signingPatientId = Context.Patient.Id;
                        s22Presenter.ShowS22(vm => SignAndSendCallBack(vm, signingPatientId));
                    }
                }
            }
            else
            {
                if (NumberOfM5Messages > 0)
                {
                    IsDoingSignAndSend = true;
                    // try/finally ensures the flag is cleared and M25 comment editing re-enabled
                    // even if sending M5 messages throws.
                    try
                    {
                        SignAndSendM5Messages(null);
                    }
                    finally
                    {
                        IsDoingSignAndSend = false;
                        PatientBanner.CanInsertEditM25Comment = true;
                    }
                }
            }
            // The flag stays true only if it was already true and an M251 is still queued; in
            // every other case it becomes false.
            if (IsRegisteringAsMultidoseResponsibleAndM25Pending && QueueHasM251PendingMessage)
                IsRegisteringAsMultidoseResponsibleAndM25Pending = true;
            else
                IsRegisteringAsMultidoseResponsibleAndM25Pending = false;
        }

        /// <summary>
        /// Only relevant while an M251 is queued: reports whether any Cave entry is active but
        /// missing values.
        /// </summary>
        private bool ActiveCaveNeedsUpdatingForM25()
        {
            if (QueueHasM251PendingMessage)
            {
                bool activeCaveNeedsUpdating = Context.Patient.CaveInfo.Any(item => 
                    item.MissingValuesAndActive());
                return activeCaveNeedsUpdating;
            }

            return false;
        }

        private bool CaveIsUpToDateForM25()
        {
            if (ActiveCaveNeedsUpdatingForM25())
            {
                // Index 0 is the yes button, meaning the user wants to complete the Cave now.
                var oppdatert = messageBoxPresenter.ShowQuestion(I18N.S22CaveIncompleteAlertTitle, I18N.S22CaveIncompleteAlert, MessageBoxButtons.Create(I18N.S22CaveYesButton, I18N.S22CaveNoButton)) == 0;
                if (oppdatert)
                {
                    // PushFrame runs a nested message loop, so this method waits here while the UI
                    // stays responsive. The navigation callback sets Continue to false when S25
                    // closes, which ends the loop and resumes below.
                    var frame = new DispatcherFrame();
                    var s25VVM = provider.For<S25RegisterCaveViewModel>();
                    navigator.NavigateTo<S25RegisterCaveViewModel>(s25VVM, null, vm => frame.Continue = false, false);
                    Dispatcher.PushFrame(frame);
                }
                // Rechecks after S25, because the user may have closed it without completing the
                // data. The assignment both clears IsDoingSignAndSend and returns false.
                if (!oppdatert || ActiveCaveNeedsUpdatingForM25())
                {
                    return IsDoingSignAndSend = false;
                }
            }

            return true;
        }
    }
}
