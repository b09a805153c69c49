/*
 * Keeps the view model's two prescription collections, Prescriptions and PrescriptionsFromRf, in
 * step with results from services, decides whether the user may leave the current patient context,
 * and runs the Kj medication lookup. Removing, merging and exchanging prescriptions all end in
 * InformLibNibFibVaccinations and RefreshInteractions, so the child views refresh after a change.
 * CanContextChange turns a set of flags about unsent messages, draft applications, multidose
 * proposals and medication review into Allow, Reject or a Warning. DoKjLookup asks for consent
 * first, then queries and sends the response either to combined handling or to the status
 * presenter. The main-view-closed handler detaches every handler this class attaches to its
 * context, notifiers and child view models.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
    public partial class S00PatientContactViewModel :
        ContextAwareViewModelBase<S00PatientContactViewModel>,
        IHelpContextProvider,
        IAllUpdateBlockAware,
        IContainListOfPrescriptions,
        IContextChangeParticipant,
        IControlSelectedMedicationInContext,
        IWantToBeNotifiedWhenMainViewHasClosed
    {
        /// <summary>
        /// A null or failed result returns at once, so every HasSlvWarning flag keeps its earlier
        /// value.
        /// </summary>
        private void RefreshSlvWarningsCallback(IResult<IList<string>> result)
        {
            if (result == null || !result.Successful)
            {
                return;
            }

            var prescriptionsWithSlvChecked = Prescriptions.OfType<LibItemInfo>().ToList();
            prescriptionsWithSlvChecked.ForEach(x =>
            {
                // An item is matched by its VibItemId as a string when that id is set, otherwise
                // by PrescriptionId. For example, an item with an empty VibItemId and
                // PrescriptionId "A1" is flagged only when "A1" is in the returned list.
                var identification = x.VibItemId != Guid.Empty ? x.VibItemId.ToString() : x.PrescriptionId;
                x.HasSlvWarning = result.Value.Contains(identification);
            });

            // Only the Lib and Vaccine views show the flag, so only they are told to refresh.
            InformLibNibFibVaccinations(UpdateFlags.Lib | UpdateFlags.Vaccine, true);
        }

        /// <summary>
        /// An item matches when both have the same non-empty VibItemId, or when the candidate has
        /// no VibItemId and the PrescriptionIds are equal. The return value reports only a removal
        /// from Prescriptions, never one from PrescriptionsFromRf.
        /// </summary>
        private bool DoRemovePrescriptions(VibItemInfoBase oldPrescription, bool removeFromRfOnly)
        {
            var changes = false;
            if (oldPrescription == null)
            {
                return changes;
            }

            if (Prescriptions != null)
            {
                // Only the first match is removed. With removeFromRfOnly set, items whose InVib is
                // true are skipped and stay in the list.
                var prescriptionToRemove = Prescriptions.FirstOrDefault(x =>
                    ((((x.VibItemId != Guid.Empty) && (x.VibItemId == oldPrescription.VibItemId)) || ((x.VibItemId == Guid.Empty) && (x.PrescriptionId == oldPrescription.PrescriptionId))) &&
                     (!removeFromRfOnly || !x.InVib)));
                if (prescriptionToRemove != null)
                {
                    Prescriptions.Remove(prescriptionToRemove);
                    changes = true;
                }
            }

            if (PrescriptionsFromRf != null)
            {
                // Matches are collected first and removed afterwards, because removing from a
                // collection while a foreach enumerates it throws InvalidOperationException.
                var removePrescriptionsList = new List<VibItemInfoBase>();
                foreach (var item in PrescriptionsFromRf)
                {
                    // Here PrescriptionId is compared ignoring case, while the Prescriptions
                    // search above uses exact string equality. Unlike that search, every match is
                    // removed, not just the first.
                    if (((item.VibItemId != Guid.Empty) && (item.VibItemId == oldPrescription.VibItemId)) ||
                        ((item.VibItemId == Guid.Empty) && (string.Compare(item.PrescriptionId, oldPrescription.PrescriptionId, true) == 0)))
                    {
                        removePrescriptionsList.Add(item);
                    }
                }

                removePrescriptionsList.ForEach(y => PrescriptionsFromRf.Remove(y));
            }

            return changes;
        }

        public void RemoveRejectedProposal(IList<Guid> list)
        {
            if (list != null && list.Any())
            {
                var prescriptionChanged = false;
                foreach (var id in list)
                {
                    var lostPrescription = Prescriptions.FirstOrDefault(x => x.HistoryGroupId == id);
                    if (lostPrescription != null)
                    {
                        // The whole item found by HistoryGroupId is passed in, so
                        // DoRemovePrescriptions matches on its VibItemId or PrescriptionId, not on
                        // the group id.
                        prescriptionChanged = DoRemovePrescriptions(lostPrescription, false);
                    }

                    if (PrescriptionsFromRf != null)
                    {
                        var lostPrescriptionFromRf = PrescriptionsFromRf.FirstOrDefault(x => x.HistoryGroupId == id);
                        if (lostPrescriptionFromRf != null)
                        {
                            // The RF match is also passed through DoRemovePrescriptions, which
                            // searches both collections. Its return value does not decide whether
                            // views are notified.
                            DoRemovePrescriptions(lostPrescriptionFromRf, false);
                        }
                    }
                }

                if (prescriptionChanged)
                {
                    // The signing-queue counters are refreshed together with Lib, because removing
                    // a rejected proposal can change what is waiting to be signed.
                    InformLibNibFibVaccinations(UpdateFlags.Lib | UpdateFlags.SigningQueueCounters, true);
                    RefreshInteractions();
                }
            }
        }

        /// <summary>
        /// Returns true when MergePrescriptions reports a change or the caller forces a refresh. In
        /// that case it notifies with the caller's flags and then recomputes interactions.
        /// </summary>
        public bool UpdatePrescriptions(IList<VibItemInfoBase> updatedPrescriptions, UpdateFlags updateFlags = UpdateFlags.All, bool addMissingPrescriptions = false, bool shouldInformRefreshInteractions = false)
        {
            if (MergePrescriptions(updatedPrescriptions, addMissingPrescriptions) || shouldInformRefreshInteractions)
            {
                InformLibNibFibVaccinations(updateFlags, true);
                RefreshInteractions();
                return true;
            }

            return false;
        }

        /// <summary>
        /// The old prescription is removed with UpdateFlags.None. The only refresh therefore comes
        /// from AddPrescriptions, using the caller's flags. A null oldPrescription makes this a
        /// plain add.
        /// </summary>
        public void ExchangePrescriptions(IList<VibItemInfoBase> newPrescriptions, VibItemInfoBase oldPrescription, UpdateFlags updateFlags = UpdateFlags.All)
        {
            if (oldPrescription != null)
            {
                RemovePrescription(oldPrescription, UpdateFlags.None);
            }

            AddPrescriptions(newPrescriptions, updateFlags, false);
        }

        /// <summary>
        /// Checks run in this order. First, when the application is closing and the user may
        /// cancel, a refusal from the closing client returns Reject. Second, an active discharge
        /// allows the change. Third, pending signing-queue messages produce a combined warning.
        /// Last, single warnings follow in priority order: draft Helfo application, multidose
        /// proposals, medication review. Anything else is allowed.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            var client = serviceLocator.Get<INotifyWhenMainViewIsClosing>();
            if (requestReason == ContextChangeRequestReason.ApplicationClosing && mainViewProvider.UserCanCancelClose)
            {
                if (!client.CanCloseMainWindow(Context))
                {
                    return CanContextChangeResponse.Reject;
                }
            }

            // True only when the patient's current multidose doctor is linked to a local user.
            var multiDoseDoctor = Context?.User != null &&
                                  Context.Patient != null &&
                                  Context.Patient.CurrentMultidoseDoctor != null &&
                                  Context.Patient.CurrentMultidoseDoctor.LocalUser != null;

            // Needs a local multidose doctor, the privilege to answer multidose questions, and at
            // least one Vib item proposed as Renew, Stop or New.
            bool hasUnhandledMultidoseItems = multiDoseDoctor && checkUserPrivilege.CanAnswerMultidoseQuestions(Context.User) && lib != null && lib.ViewModel != null && lib.ViewModel.Vib != null &&
                                              lib.ViewModel.Vib.Items.Any(x => x.MultidoseProposedLibStatus == MultidoseProposedLibStatus.Renew || x.MultidoseProposedLibStatus == MultidoseProposedLibStatus.Stop || x.MultidoseProposedLibStatus == MultidoseProposedLibStatus.New);
            bool hasDraftHelfo = Context?.User != null &&
                                 checkUserPrivilege.CanSendHelfoApplications(Context.User) &&
                                 Context.Patient != null &&
                                 Context.Patient.HasDraftHelfoApplications;
            bool hasPendingM251 = !PendingPllIsUnchanged && QueueHasM251PendingMessage && checkUserPrivilege.CanSendM251(Context.User, multiDoseDoctor);
            // Requires a fastlege organisation, at least the threshold count of reviewable
            // prescriptions, fewer than that many already reviewed, and one medicine active since
            // the last review date. When a next review is planned, today must also be on or after
            // it.
            bool shouldShowNoMedicineReviewDoneMessage =
                Context.LocalOrganizationIsFastlege &&
                Prescriptions.Count(x => x.CanBeReviewed()) >= MedicationReviewConstants.MedicationReviewCountThreshold &&
                Context.AlreadyReviewed < MedicationReviewConstants.MedicationReviewCountThreshold &&
                Prescriptions.Any(x => x.IsActiveLegemiddelgjennomgangMedicine(Context.LastMedicationReviewDateTime)) &&
                (Context.Patient.HasPlannedNextReview ? clock.Today >= Context.Patient.PlannedMedicationReview : true);

            // The flags above are all computed, but an active discharge ignores every one of them.
            if (Context?.PatientDischarge != null && Context.PatientDischarge.IsActive)
            {
                return CanContextChangeResponse.Allow;
            }
            else if (CanSignAndSend &&
                                  NumberOfMessagesToSign != 0 &&
                                  checkUserPrivilege.CanQueryRf(Context.User) &&
                                  (QueueHasM1PendingMessages || hasPendingM251))
            {
                // Each reason becomes a "- text" line joined by newlines. For example, pending M1
                // messages plus a draft Helfo application give two lines. Apart from the M1 and
                // M251 reasons that open this branch, the multidose, Helfo and review reasons are
                // added here too.
                var warningStringsList = new List<string>();
                if (QueueHasM1PendingMessages)
                {
                    warningStringsList.Add(string.Format("- {0}", I18N.S00PopupPatientHasUnsentItems));
                }

                if (hasPendingM251)
                {
                    warningStringsList.Add(string.Format("- {0}", I18N.S00PopupPatientHasUnsentM25Items));
                }

                if (hasUnhandledMultidoseItems)
                {
                    warningStringsList.Add(string.Format("- {0}", I18N.S00PopupUnhandledMultidoseItems));
                }

                if (hasDraftHelfo)
                {
                    warningStringsList.Add(string.Format("- {0}", I18N.S00PopupPatientHasDraftHelfo));
                }

                if (shouldShowNoMedicineReviewDoneMessage)
                {
                    warningStringsList.Add(string.Format("- {0}", I18N.S100NoMedicineReviewDone));
                }

                return CanContextChangeResponse.Warning(string.Join("\n", warningStringsList.ToArray()));
            }
            else if (hasDraftHelfo)
            {
                return CanContextChangeResponse.Warning(I18N.S00PopupPatientHasDraftHelfo);
            }
            else if (hasUnhandledMultidoseItems)
            {
                return CanContextChangeResponse.Warning(I18N.S00PopupUnhandledMultidoseItems);
            }
            else if (shouldShowNoMedicineReviewDoneMessage)
            {
                return CanContextChangeResponse.Warning(I18N.S100NoMedicineReviewDone);
            }
            else
            {
                return CanContextChangeResponse.Allow;
            }
        }

        /// <summary>
        /// True when the two flag sets share any bit. For example, All against Lib gives true, and
        /// None against anything gives false.
        /// </summary>
        internal static bool ShouldUpdate(UpdateFlags updateFlags, UpdateFlags specificUpdateFlag)
        {
            return (updateFlags & specificUpdateFlag) > 0;
        }

        /// <summary>
        /// Collects the Lib and vaccine items from both collections and sends them for a cave
        /// check. Items the check returns are added back with Lib, Vaccine and PrescriptionHistory
        /// refreshes.
        /// </summary>
        public void CaveHasChanged()
        {
            var itemsCopy = new List<LibItemInfo>();
            if (PrescriptionsFromRf != null)
            {
                var prescriptionsFromRfCopy = PrescriptionsFromRf.Where(x => x.IsLib || x.IsVaccine).Select(x => (LibItemInfo)x).ToList();
                itemsCopy.AddRange(prescriptionsFromRfCopy);
            }

            if (Prescriptions != null)
            {
                itemsCopy.AddRange(Prescriptions.Where(x => x.IsLib || x.IsVaccine).Select(x => (LibItemInfo)x).ToList());
            }

            // With no Lib or vaccine items, the service is not called at all.
            if (itemsCopy.Any())
            {
                vibService.PerformCaveCheck(Context.Patient.Id, itemsCopy, result =>
                {
                    // A failed result, or one with no items, changes nothing.
                    if (result.Successful && result.Value.Any())
                    {
                        AddPrescriptions(result.Value.Select(x => (VibItemInfoBase)x).ToList(), UpdateFlags.Lib | UpdateFlags.Vaccine | UpdateFlags.PrescriptionHistory, true);
                    }
                });
            }

            // Signing-queue counters are refreshed only when PLL is maintained for this user and
            // patient.
            if (Context?.Patient != null && checkUserPrivilege.ShouldMaintainPll(Context.User, Context.PllAvailability, Context.Patient.IsPll, Context.Patient.CurrentMultidoseDoctor?.LocalUser != null, Context.Patient.LastRfQueryWasLimited))
            {
                UpdateSigningQueueCounters(true);
            }
        }

        /// <summary>
        /// Builds one RecallInfo per M5 item in the signing queue. The dose guidance is null when
        /// any step from Prescription through ReseptDokLegemiddel to Forskrivning is null.
        /// </summary>
        public ICommand ShowRecallInformation => Command.Is(() =>
        {
            var allM5Items = GetM5ItemsInSigningQueue(false, true);
            var recallInfos = allM5Items.Select(vibItem => new RecallInfo(vibItem.PrescriptionName, (vibItem.Prescription == null || vibItem.Prescription.ReseptDokLegemiddel == null || vibItem.Prescription.ReseptDokLegemiddel.Forskrivning == null) ? null : vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel, ConvertRecallReasonToCodedValue.ConvertToCodedValue(vibItem.RecallReason))).ToList();
            s67Presenter.ShowS67(recallInfos, NumberOfDraftM5s);
        });

        /// <summary>
        /// Lists items that block sending. An item counts when it has an unanswered question of a
        /// type other than MessageFromDoctor and is either not a draft or proposal, or drafts need
        /// no approval and PLL is not maintained. An item whose KurNeedsStopDate is set also
        /// counts. Unhandled RF items are then added, with Union dropping duplicates by default
        /// equality.
        /// </summary>
        public ICommand ShowDialogWhenUnableToSend => Command.Is(() =>
        {
            var libItemInfos = lib.ViewModel.Vib.Items
                                  .Where(item => ((!(item.Item.PrescriptionQuestions == null || !item.Item.PrescriptionQuestions.Any(q => q.Answer == null && q.Type != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor)) &&
                                                    (!item.IsDraft && !item.IsProposedToSeponateOrDraft || (!Context.DraftPrescriptionsRequireApproval && !Context.IsPllMaintained))) ||
                                                  item.KurNeedsStopDate))
                                  .Select(item => item.Item)
                                  .ToList()
                                  .Union(GetUnhandledAfItems(lib.ViewModel.Rf.Items, true, clock));

            s86SigningQueueInfoPresenter.ShowS86(libItemInfos);
        });

        /// <summary>
        /// The context argument only decides whether to detach. The handler is removed from this
        /// view model's own Context.
        /// </summary>
        void IWantToBeNotifiedWhenMainViewHasClosed.RunAction(IContext context)
        {
            if (context != null)
            {
                Context.PropertyChanged -= OnContextPropertyChanged;
            }

            caveNotifier.UnRegisterListener(CaveHasChanged);
            samstemmingNotifier.UnRegisterListener(SamstemmingIsOccurring);
            PatientBanner.Context = null;
            lib.ViewModel.ReloadVibList -= ReloadVib;
            nib.ViewModel.ReloadVibList -= ReloadVib;
            fib.ViewModel.ReloadVibList -= ReloadVib;
            prescriptionHistory.ViewModel.ReloadVibList -= ReloadVib;
            prescriptionHistory.ViewModel.ReloadDeliveryInfo -= ReloadDeliveryInfoForLib;
            vaccinations.ViewModel.ReloadVibList -= ReloadVib;
            // Set after every handler is detached.
            IsExiting = true;
        }

        private void UpdateSigningQueueFlags()
        {
            // The RF counts as cleared when the patient has no locally linked multidose doctor, or
            // when no unhandled RF items remain.
            rfIsCleared = (Context?.Patient != null && Context.Patient.CurrentMultidoseDoctor?.LocalUser == null) || AllAfItemsAreHandled(CanSendM25, true);
            // True when the Vib list is null, when no item has an unanswered question other than
            // MessageFromDoctor, or when there is no local multidose doctor.
            allQuestionsAnswered = lib.ViewModel.Vib.Items == null ||
                                   (!lib.ViewModel.Vib.Items.Any(x => x.PrescriptionQuestions != null && x.PrescriptionQuestions.Any(y => y.Item != null && y.Item.Type != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor && !y.HasAnswer))
                                    || (Context?.Patient != null && Context.Patient.CurrentMultidoseDoctor?.LocalUser == null));
        }

        private bool AllAfItemsAreHandled(bool considerDiscarded, bool considerLocallyStoppedButNotRecalled)
        {
            // A missing RF list counts as fully handled.
            return lib?.ViewModel?.Rf == null || !GetUnhandledAfItems(lib.ViewModel.Rf.Items, considerLocallyStoppedButNotRecalled, clock).Any();
        }

        /// <summary>
        /// Skips items from Epj, items pending M5, items with NotRecalledInRF set, and discarded
        /// items that cannot be imported. A recalled or ended item still counts if it comes from
        /// M25 or PLL history and is not stopped, or if it has another visible head treatment.
        /// Items stopped at a time of day but not recalled count only when
        /// considerLocallyStoppedButNotRecalled is true.
        /// </summary>
        private static IList<LibItemInfo> GetUnhandledAfItems(ObservableCollection<LibListItem> rfItems, bool considerLocallyStoppedButNotRecalled, IClock clock)
        {
            var unhandledAfItems = rfItems
                .Where(x => (x.Item.ItemSource != ItemSource.Epj)
                            && (((x.Item.RfReseptStatus != ReseptStatus.Tilbakekalt) && (x.Item.VibItemState != VibItemStates.RecalledRf))
                                || ((ItemSource.FromM25(x.ItemSource) || x.RfIdHistoryHasPll) && !x.Item.IsStoppedAndInM25(clock) && !x.Item.IsStopped(clock))
                                || x.Item.HasOtherVisibleHeadTreatment)
                            && ((x.Item.RfReseptStatus != ReseptStatus.ReseptAvsluttet) || x.Item.HasOtherVisibleHeadTreatment || (ItemSource.FromM25(x.ItemSource) && (!x.Item.IsStoppedAndInM25(clock) || x.Item.IsStopped(clock)))) // Ignorerer de som er avsluttet kun, er kun aktuell med egenandelsjekk
                            && (x.Item.VibItemState != VibItemStates.M5Pending)
                            && ((x.Item.VibItemState != VibItemStates.NotInRf) || (ItemSource.FromM25(x.ItemSource) && !x.Item.IsStoppedAndInM25(clock) && !x.Item.IsStopped(clock) && !x.Item.IsDiscarded))
                            && !x.Item.NotRecalledInRF
                            && (!x.Item.RfStoppedAtTimeOfDayButNotRecalled || considerLocallyStoppedButNotRecalled)
                            && (!x.Item.IsDiscarded || x.Item.CanImport))
                .Select(x => x.Item)
                .ToList();
            return unhandledAfItems;
        }

        #region Kj

        public void ShowKjLookup()
        {
            // The earlier failure is passed as forceKjAuthentication, so a manual retry after a
            // failed lookup forces authentication. The new outcome is stored for the next call.
            LastKJLookupFailed = !DoKjLookup(false, LastKJLookupFailed, null);
        }

        private bool LastKJLookupFailed { get; set; }

        private bool ShouldDoKjLookup(bool isAutomaticLookup)
        {
            bool shouldDoKjLookup = false;
            if (CanUseKjerneJournal)
            {
                // An automatic lookup runs only when the last lookup is older than
                // OpenSamstemmingTimeout. For example, with a 30-minute timeout and a lookup 10
                // minutes ago, it is skipped. A manual lookup, or an automatic one with no earlier
                // lookup time, always proceeds.
                if (isAutomaticLookup && Context.Patient.LastKjLookup.HasValue)
                {
                    if (clock.Now - Context.Patient.LastKjLookup.Value > configurationService.OpenSamstemmingTimeout)
                    {
                        shouldDoKjLookup = true;
                    }
                }
                else
                {
                    shouldDoKjLookup = true;
                }
            }

            // Report viewing, or a discharge that should be started, blocks the lookup whatever
            // was decided above.
            return shouldDoKjLookup && !Context.WasReportViewing && !checkUserPrivilege.ShouldStartDischarge(Context?.User, Context?.PatientDischarge);
        }

        private RegisterPatientConsentResult AskForKjLookupConsent(bool isAutomaticLookup)
        {
            // Consent is marked as needed but not given. When no lookup is warranted, this default
            // sends DoKjLookup to its last branch, which returns false, unless Abort is set.
            var registerPatientConsentResult = new RegisterPatientConsentResult
            {
                ConsentGiven = ConsentValue.None,
                ConsentNeeded = true
            };

            if (ShouldDoKjLookup(isAutomaticLookup))
            {
                registerPatientConsentResult = registerKjPatientConsent.AskForPatientsConsentIfNeeded(Context);
            }

            return registerPatientConsentResult;
        }

        /// <summary>
        /// Returns true on success. It returns false on abort, missing consent, a null response, an
        /// authentication need while forcing authentication, or a need for Kj knowledge.
        /// </summary>
        private bool DoKjLookup(bool isAutomaticLookup, bool forceKjAuthentication, CombinedLookupResponse combinedQueryResponse)
        {
            var registerPatientConsentResult = AskForKjLookupConsent(isAutomaticLookup);
            if (registerPatientConsentResult.Abort)
            {
                return false;
            }
            else if (!registerPatientConsentResult.ConsentNeeded || registerPatientConsentResult.ConsentGiven == ConsentValue.Yes || registerPatientConsentResult.ConsentGiven == ConsentValue.HasOtherSignedBrukerbetaling)
            {
                var lookupResponse = kjernejournalQueryHandler.LookupPatientMedications(Context, isAutomaticLookup, registerPatientConsentResult.ConsentNeeded, registerPatientConsentResult.ConsentGiven, Context.PatientConsentForRestrictedKjMedication, Context.PatientConsentForLockedKjPrescriptions, forceKjAuthentication);

                // An authentication need without forcing does not stop processing here.
                if (lookupResponse == null || (lookupResponse.NeedsHelseIdAuthentication && forceKjAuthentication))
                {
                    return false;
                }
                else
                {
                    if (lookupResponse.Patient != null)
                    {
                        // The patient in the response replaces the context patient before the
                        // comments and status are handled.
                        Context.Patient = lookupResponse.Patient;
                    }

                    if (Context.Patient?.M25GeneralComments != null && Context.Patient.M25GeneralComments.Count > 0)
                    {
                        ShowPatientGeneralComment();
                    }

                    if (lookupResponse.NeedsKjKnowledge)
                    {
                        messageBoxPresenter.ShowNotificationWithHttpLink(I18N.S00NeedsKjKnowledgeTitle, I18N.S00NeedsKjKnowledgeText, I18N.S00NeedsKjKnowledgeLinkText, configurationService.KjApprovalEndpoint);
                        // Returns false after showing the link, so ShowKjLookup records a failure
                        // and the next manual attempt forces authentication.
                        return false;
                    }

                    // The combined path runs only when authentication is forced and a combined
                    // response is supplied. ShowKjLookup passes null, so its calls always use the
                    // presenter path.
                    var processCombinedResult = forceKjAuthentication && combinedQueryResponse != null;
                    if (processCombinedResult)
                    {
                        combinedQueryResponse.KjResponse = lookupResponse;
                        HandleCombinedLookupResponse(combinedQueryResponse);
                    }
                    else
                    {
                        var lookupStatus = s109HandleLookupStatusPresenter.HandleKjLookup(lookupResponse, Context);

                        if (lookupStatus.TriggerNewKjLookup)
                        {
                            // A manual, non-forced lookup runs again. Its result is ignored, and
                            // this call still returns true.
                            DoKjLookup(false, false, null);
                        }
                        else if (!lookupResponse.NeedsKjKnowledge)
                        {
                            // Samstemming opens when the presenter asks for it, or when consent
                            // was not given but the response has items and needs samstemming.
                            if (lookupStatus.OpenSamstemmingForKj || (lookupStatus.PatientConsentNotGiven && lookupResponse?.VibItems != null && lookupResponse.VibItems.Any() && lookupResponse.SamstemmingNeeded))
                            {
                                OpenSamstemmingAfterKjLookup(lookupResponse, false);
                                multidoseHistory.ViewModel.LoadM25HistoryIsNeeded();
                                SetPatientEditInfoVisibility(false);
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // Runs after every path that reaches success, including the combined and retry
                    // paths.
                    DispatcherHelper.RefreshBackgroundStatistics();
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
