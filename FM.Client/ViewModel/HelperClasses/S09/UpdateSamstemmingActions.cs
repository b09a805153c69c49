/*
 * Works out which actions each row of a local-versus-external prescription comparison offers, such
 * as accept, reject, stop, add, link, recall, update, undo and the create or renew resept choices,
 * along with the row's enabled and NeedsHandling flags. UpdateActions filters both row collections
 * to find active local items and stores the caller's context in fields. It then runs HandleLine on
 * every lib row and then every rf row. HandleLine clears the flags and applies the rule methods in
 * a fixed order, because later rules read flags that earlier ones set and CanBeUndone may change
 * the row's State and CurrentUndo. HandleLine can also be called on its own, in which case it uses
 * whatever context the last UpdateActions call left in the fields.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// Holds the per-pass context in mutable fields and properties, so each UpdateActions call
    /// replaces the context that every later HandleLine call reads.
    /// </summary>
    public class UpdateSamstemmingActions : IUpdateSamstemmingActions
    {
        private readonly IClock clock;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IConfigurationService configurationService;
        /// <summary>
        /// True when at least one active, non-anticoagulant local row exists in either collection.
        /// CanBeLinked uses it for external items that cannot be anticoagulant.
        /// </summary>
        private bool areLocalItemsAvailableForLinking;
        /// <summary>
        /// Stricter than the flag above: it needs such a row in both collections. CanBeLinked uses
        /// it when the external item CanBeAnticoagulant.
        /// </summary>
        private bool areLocalItemsAvailableForAKLinking;
        /// <summary>
        /// When set, CanBeAdded refuses anticoagulant-capable external items, and CanBeUpdated
        /// allows their update only in the anticoagulant update case.
        /// </summary>
        private bool patientHasAnAkJournal;
        /// <summary>
        /// Passed to every privilege check, together with patientLimitedInfo below.
        /// </summary>
        private User currentUser;
        private PatientLimitedInfo patientLimitedInfo;
        /// <summary>
        /// Read by CanBeRecalled and CanBeLinked. Linking is never offered while this is true.
        /// </summary>
        private bool isPllAvailable;
        private bool isPllMaintained;

        /// <summary>
        /// UpdateActions overwrites this on every pass. It gates CanExternalBeStopped and, for rows
        /// with an external side, the NeedsHandling evaluation.
        /// </summary>
        public bool BecomingMultidoseResponsible { get; set; }
        /// <summary>
        /// Switches many rules onto their discharge-specific paths. UpdateActions also overwrites
        /// it on every pass.
        /// </summary>
        public bool HasPatientDischarge { get; set; }

        /// <summary>
        /// The clock is used only when NeedsHandling checks whether a local item is still running.
        /// </summary>
        public UpdateSamstemmingActions(IClock clock, ICheckUserPrivilege checkUserPrivilege, IConfigurationService configurationService)
        {
            this.clock = clock;
            this.checkUserPrivilege = checkUserPrivilege;
            this.configurationService = configurationService;
        }

        /// <summary>
        /// isPllPatient is forwarded only to CanBeLinked. The other arguments become fields so the
        /// per-line rule methods can read them without parameters.
        /// </summary>
        public void UpdateActions(ObservableCollection<SamstemmingRowViewer> libItems, ObservableCollection<SamstemmingRowViewer> rfItems,
            bool registeringAsLibResponsible, bool patientHasActiveAkJournal, User currentUser, PatientLimitedInfo patientLimitedInfo, bool hasPatientDischarge, bool isPllAvailable, bool isPllMaintained, bool isPllPatient = false)
        {
            this.patientHasAnAkJournal = patientHasActiveAkJournal;
            // A local row counts as active when it has an item that is not a draft, not proposed
            // to seponate, not a draft recall, not stopped and not removed. The State test is an
            // equality check, so only the plain Stopped value is excluded by it.
            var activeLibItems = libItems.Where(x => !x.LocalIsEmpty && !x.Local.IsDraftOrProposedToSeponate && !x.Local.IsDraftRecall && x.Local.IsNotStopped && x.State != SamstemmingRowViewer.RowState.Stopped &&
                                                     (!x.State.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved) && !x.Local.IsRemoved));
            var activeRfItems = rfItems.Where(x => !x.LocalIsEmpty && !x.Local.IsDraftOrProposedToSeponate && !x.Local.IsDraftRecall && x.Local.IsNotStopped && x.State != SamstemmingRowViewer.RowState.Stopped &&
                                                   (!x.State.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved) && !x.Local.IsRemoved));

            // Example: if the lib list has one active non-anticoagulant row and the rf list has
            // none, this flag is true and the AK flag on the next line is false.
            this.areLocalItemsAvailableForLinking = activeLibItems.Any(x => !x.Local.Item.IsAnticoagulant) || activeRfItems.Any(x => !x.Local.Item.IsAnticoagulant);
            this.areLocalItemsAvailableForAKLinking = activeLibItems.Any(x => !x.Local.Item.IsAnticoagulant) && activeRfItems.Any(x => !x.Local.Item.IsAnticoagulant);
            // These assignments must come before the loops, because HandleLine and its rule
            // methods read them from the fields.
            this.BecomingMultidoseResponsible = registeringAsLibResponsible;
            this.HasPatientDischarge = hasPatientDischarge;
            this.isPllAvailable = isPllAvailable;
            this.isPllMaintained = isPllMaintained;
            this.currentUser = currentUser;
            this.patientLimitedInfo = patientLimitedInfo;

            // Rows are evaluated one at a time. Apart from the context fields, no row's result
            // depends on another row.
            foreach (var line in libItems)
            {
                this.HandleLine(line, isPllPatient);
            }
            foreach (var line in rfItems)
            {
                this.HandleLine(line, isPllPatient);
            }
        }

        /// <summary>
        /// Resets the row's flags and then applies the rules in an order that matters. Accept and
        /// reject come before undo, update before recall, and every Can* method before UpdateUndo
        /// and NeedsHandling, because those later steps read the flags set earlier.
        /// </summary>
        public void HandleLine(SamstemmingRowViewer line, bool isPllPatient = false)
        {
            // Both Local and External are written here without null checks, so each row must carry
            // both viewer objects even when one side is empty.
            ResetActions(line);
            // Must run before CanBeUndone and UpdateUndo, which test Local.CanAccept and
            // Local.CanReject when choosing draft undo.
            CanBeAcceptedOrRejected(line);
            if (!line.LocalIsEmpty)
            {
                this.CanLocalBeStopped(line);
            }

            // A row with only a local item: it may offer undo and, in discharge mode, the
            // create-resept choices.
            if (!line.LocalIsEmpty && line.ExternalIsEmpty)
            {
                CanBeUndone(line);
                CanLocalBeCreated(line);
            }

            // In discharge mode, a local item that is unchanged and marked Reinsanseringsknapp or
            // Endre, or one marked Seponere in any state, also opens up the external actions
            // below.
            var isDischargedKur = HasPatientDischarge && !line.LocalIsEmpty && ((line.State.HasFlag(SamstemmingRowViewer.RowState.Unchanged) && (line.Local.Item.DischargeState == DischargeState.Reinsanseringsknapp || line.Local.Item.DischargeState == DischargeState.Endre)) || line.Local.Item.DischargeState == DischargeState.Seponere);
            // In discharge mode, a rejected create-resept row whose external item is not
            // M5Pending, or a renewed row whose external item is InRf, also opens up the external
            // actions.
            var isRejectedCreateRept = HasPatientDischarge && !line.ExternalIsEmpty && ((line.State.HasFlag(SamstemmingRowViewer.RowState.RejectedCreateResept) && line.External.CurrentVibItemState != VibItemStates.M5Pending) ||
                (line.State.HasFlag(SamstemmingRowViewer.RowState.Renew) && line.External.CurrentVibItemState == VibItemStates.InRf));
            // The && binds before the ||, so the last term reads isRejectedCreateRept &&
            // !ExternalIsEmpty. The block runs for rows with no local item, rows whose local item
            // was removed, and the two discharge cases above.
            if ((line.LocalIsEmpty || line.State.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved))
                || isDischargedKur || isRejectedCreateRept && !line.ExternalIsEmpty)
            {
                // CanBeUndone only acts while State is Unchanged, and most of its branches move
                // the state away from Unchanged. A second call in the same pass therefore usually
                // does nothing.
                CanExternalBeStopped(line);
                CanBeAdded(line);
                CanBeLinked(line, isPllPatient);
                CanBeRecalled(line);
                CanBeUndone(line);
            }

            // A row with both sides present. Update is decided first, because CanBeRecalled offers
            // recall only when External.CanUpdate is false.
            if (!line.LocalIsEmpty && !line.ExternalIsEmpty)
            {
                CanBeUpdated(line);
                CanBeRecalled(line);
                CanBeUndone(line);
                this.CanLocalBeCreated(line);
                // When an external update is offered, it replaces stopping the local item.
                line.Local.CanStop = line.Local.CanStop && !line.External.CanUpdate;

                if (line.External.HistoryItems != null && line.External.HistoryItems.Any())
                {
                    // History items can only be recalled. UpdateHistoryItems clears their update,
                    // add and link flags at the end, but it leaves CanRecall as set here.
                    line.External.HistoryItems.ToList().ForEach(HistoryItemCanBeRecalled);
                }

                // An offered external update also takes precedence over accepting or rejecting the
                // local draft.
                if (line.External.CanUpdate && (line.Local.CanAccept || line.Local.CanReject))
                {
                    line.Local.CanAccept = line.Local.CanReject = false;
                }

                // Flags the row when only the local side has a stop date and the external
                // prescription comes from M25. This class only ever sets the flag to true.
                if (line.Local.Item?.StopDate.HasValue == true && line.External.Item?.StopDate.HasValue != true && line.External.ExternalPrescriptionFromM25)
                {
                    line.Local.OnlyLocalIsStoppedMatch = true;
                }
            }

            // Runs after every Can* rule. The Draft case reads CanReject, CanAccept and
            // External.CanUpdate, and the states it switches on may have just been set by
            // CanBeUndone.
            UpdateUndo(line);
            UpdateEnabled(line);

            // Evaluated as (BecomingMultidoseResponsible && !ExternalIsEmpty) ||
            // HasPatientDischarge. When neither holds, the NeedsHandling flags keep their previous
            // values.
            if (BecomingMultidoseResponsible && !line.ExternalIsEmpty || HasPatientDischarge)
            {
                NeedsHandling(line);
            }

            // Runs last so it overrides any update, add or link flags on history items, whichever
            // step set them.
            UpdateHistoryItems(line);
        }

        /// <summary>
        /// History entries may only ever offer recall, so this clears their update, add and link
        /// flags.
        /// </summary>
        private static void UpdateHistoryItems(SamstemmingRowViewer line)
        {
            if (!line.ExternalIsEmpty && line.External.HistoryItems != null)
            {
                foreach (var historyItem in line.External.HistoryItems)
                {
                    historyItem.CanUpdate = historyItem.CanAdd = historyItem.CanLink = false;
                }
            }
        }

        /// <summary>
        /// Clears the action flags on both sides and on every history item, so no permission
        /// carries over from an earlier pass. History items have fewer flags than the two main
        /// sides.
        /// </summary>
        private static void ResetActions(SamstemmingRowViewer line)
        {
            line.Local.CanAccept = line.Local.CanAdd = line.Local.CanLink = line.Local.CanRecall = line.Local.CanReject = line.Local.CanStop = line.Local.CanUndoAccept =
                line.Local.CanUndoReject = line.Local.CanUndoAdd = line.Local.CanUndoRecall = line.Local.CanUndoStop = line.Local.CanUndoUpdate = line.Local.CanUpdate =
                    line.Local.CanUndoDraft = line.Local.CanAcceptCreateResept = line.Local.CanRejectCreateResept = line.Local.CanAcceptRenewResept = line.Local.CanUndoAddUpdate = false;

            line.External.CanAccept = line.External.CanAdd = line.External.CanLink = line.External.CanRecall = line.External.CanReject = line.External.CanStop =
                line.External.CanUndoAccept = line.External.CanUndoReject = line.External.CanUndoAdd = line.External.CanUndoRecall = line.External.CanUndoStop =
                line.External.CanUndoUpdate = line.External.CanUpdate = line.External.CanUndoDraft = line.External.CanAcceptCreateResept = line.External.CanRejectCreateResept = line.External.CanAcceptRenewResept = line.External.CanUndoAddUpdate = false;
            if (line.External.HistoryItems != null)
            {
                foreach (var historyItem in line.External.HistoryItems)
                {
                    historyItem.CanAccept = historyItem.CanAdd = historyItem.CanLink = historyItem.CanRecall = historyItem.CanReject = historyItem.CanStop =
                        historyItem.CanUndoAccept = historyItem.CanUndoReject = historyItem.CanUndoAdd = historyItem.CanUndoRecall = historyItem.CanUndoStop =
                            historyItem.CanUndoUpdate = historyItem.CanUpdate = false;
                }
            }

        }

        /// <summary>
        /// The LocalRemoved flag takes precedence over everything else. Otherwise the switch
        /// matches the exact State value, so combined values match only the combinations listed.
        /// Example: Added | LocalRemoved sets only CanUndoRemove.
        /// </summary>
        private static void UpdateUndo(SamstemmingRowViewer line)
        {
            if (line.State.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved))
            {
                line.Local.CanUndoRemove = true;
            }
            else
            {
                switch (line.State)
                {
                    case SamstemmingRowViewer.RowState.Added:
                        line.Local.CanUndoAdd = true;
                        break;
                    case SamstemmingRowViewer.RowState.Stopped:
                        // An external-only row that was stopped in this session also exposes undo
                        // on its external side. The local undo flag is set in either case.
                        if (line.LocalIsEmpty && !line.ExternalIsEmpty)
                        {
                            line.External.CanUndoStop = true;
                        }
                        line.Local.CanUndoStop = true;
                        break;
                    case SamstemmingRowViewer.RowState.Updated:
                        // Updates cannot be undone when the row before the change had a draft
                        // local, a local in the Draft vib state, or a local proposed to seponate.
                        // If there is no snapshot, all three tests pass and undo is allowed.
                        line.Local.CanUndoUpdate = line.CurrentUndo?.RowBeforeChanges?.Local?.IsDraft != true && !(line.CurrentUndo?.RowBeforeChanges?.Local?.CurrentVibItemState == VibItemStates.Draft) &&
                                                   line.CurrentUndo?.RowBeforeChanges?.Local?.IsProposedToSeponate != true;
                        break;
                    case SamstemmingRowViewer.RowState.Accepted:
                    case SamstemmingRowViewer.RowState.Recalled | SamstemmingRowViewer.RowState.Accepted:
                        line.Local.CanUndoAccept = true;
                        break;
                    case SamstemmingRowViewer.RowState.Renew:
                        // Matches the undo actions recorded when entering the Renew state,
                        // including "UndoRenewing", which CanBeUndone sets.
                        line.Local.CanUndoRenew = line.CurrentUndo != null && (line.CurrentUndo.Action == "UndoRenewing" || line.CurrentUndo.Action == "AcceptingCreateResept" || line.CurrentUndo.Action == "AcceptingRenewResept");
                        break;
                    case SamstemmingRowViewer.RowState.Recalled:
                    case SamstemmingRowViewer.RowState.RecalledLocalAndCancelDischarge:
                    case SamstemmingRowViewer.RowState.PendingRecall:
                        line.External.CanUndoRecall = true;
                        break;
                    case SamstemmingRowViewer.RowState.Linked:
                        // Linked rows can be undone only when the local item itself allows undo.
                        line.Local.CanUndoLink = line.Local?.Item?.CanUndo == true;
                        break;
                    case SamstemmingRowViewer.RowState.Stopped | SamstemmingRowViewer.RowState.Recalled:
                        line.Local.CanUndoStop = true;
                        break;
                    case SamstemmingRowViewer.RowState.Draft:
                        // An external draft recall is undone on the external side. A local draft
                        // is undone only when no accept, reject or external update is offered for
                        // the row.
                        if (!line.ExternalIsEmpty && line.External.IsDraftRecall)
                        {
                            line.External.CanUndoDraft = true;
                        }
                        else
                        {
                            line.Local.CanUndoDraft = line.Local.Item != null &&
                                                      line.Local.Item.CanUndo &&
                                                      !line.Local.CanReject && !line.Local.CanAccept && (line.External?.CanUpdate != true);
                        }
                        break;
                    case SamstemmingRowViewer.RowState.New:
                        line.Local.CanUndoNew = true;
                        break;
                    case SamstemmingRowViewer.RowState.RejectedCreateResept:
                        line.Local.CanUndoRejectCreateResept = true;
                        break;
                    case SamstemmingRowViewer.RowState.Unchanged:
                        // Mirrors the CanBeUndone branch that records "Recalling" but leaves State
                        // as Unchanged, so the undo flag is derived again here.
                        if (!line.LocalIsEmpty && !line.ExternalIsEmpty && line.External.CurrentVibItemState == VibItemStates.M5Pending && line.External.Item.CanUndo && line.Local.Item.DischargeState == DischargeState.Endre)
                        {
                            line.External.CanUndoRecall = true;
                        }
                        break;
                    case SamstemmingRowViewer.RowState.AddedUpdatedResept:
                    case SamstemmingRowViewer.RowState.AddedStoppedResept:
                        line.Local.CanUndoAddUpdate = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Stopped is tested with HasFlag, so combined states count as stopped too. A row proposed
        /// to seponate stays enabled. The external side also stays enabled when it is stopped but
        /// the local side is proposed to seponate.
        /// </summary>
        private static void UpdateEnabled(SamstemmingRowViewer line)
        {
            var stopped = line.State.HasFlag(SamstemmingRowViewer.RowState.Stopped) && !line.IsProposedToSeponate;
            line.Local.IsEnabled = !stopped && !line.Local.IsExpiredKur && line.Local.IsNotStopped && !line.Local.AutoStopped;
            line.External.IsEnabled = !stopped && !line.External.IsExpiredKur && (line.External.IsNotStopped || line.Local.IsProposedToSeponate);
        }

        /// <summary>
        /// Has two modes. In discharge mode with a local item, flags come from the discharge state
        /// and the create or renew choices. Otherwise, rows with an external side need handling
        /// only if some external action is offered. In discharge mode without a local item, the
        /// second mode applies.
        /// </summary>
        private void NeedsHandling(SamstemmingRowViewer line)
        {
            if (HasPatientDischarge && line.Local?.Item != null)
            {
                line.Local.NeedsHandling = false;
                if (!line.ExternalIsEmpty)
                {
                    line.External.NeedsHandling = false;
                }

                bool isExternalAddOrRecall = line.ExternalIsEmpty == false && (line.External.CanAdd || line.External.CanRecall);
                // Compares State for exact equality with Unchanged or Stopped. Any other state
                // only reaches the LocalRemoved check below.
                if (line.State == SamstemmingRowViewer.RowState.Unchanged || line.State == SamstemmingRowViewer.RowState.Stopped)
                {
                    if (line.Local.CanAcceptCreateResept || line.Local.CanRejectCreateResept || line.Local.CanAcceptRenewResept)
                    {
                        // The local side needs handling when it is offered a create or renew
                        // choice, is marked Reinsanseringsknapp or Endre, and the clock shows the
                        // item is not stopped.
                        line.Local.NeedsHandling = (line.Local.Item.DischargeState == DischargeState.Reinsanseringsknapp || line.Local.Item.DischargeState == DischargeState.Endre) && line.Local.Item.IsNotStopped(clock);
                    }
                    else if (isExternalAddOrRecall)
                    {
                        // DischargeState is tested with HasFlag, so any value that includes the
                        // Seponere bit counts here.
                        line.External.NeedsHandling = line.Local.Item.DischargeState.HasFlag(DischargeState.Seponere);
                    }
                    else
                    {
                        line.Local.NeedsHandling = false;
                    }
                }
                else if (isExternalAddOrRecall)
                {
                    // In other states, an add or recall on the external side needs handling only
                    // when the local item was removed.
                    line.External.NeedsHandling = line.State.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved);
                }
            }
            else if (!line.ExternalIsEmpty)
            {
                // None of these can be true unless the rule methods offered an action this pass,
                // so this step depends on them having run first.
                var isExternalOnlyAction = line.External.CanAdd || line.External.CanRecall || line.External.CanLink || line.External.CanStop || line.External.CanUpdate;
                if (isExternalOnlyAction)
                {
                    // An external item counts as recallable unless its resept is finished
                    // (ReseptAvsluttet), or it is UnderEkspedering while NotRecalledInRF is set.
                    bool isExternalRecallable = line.External.Item.StateInRf != ReseptStatus.ReseptAvsluttet && (line.External.Item.StateInRf != ReseptStatus.UnderEkspedering || !line.External.Item.NotRecalledInRF);
                    // Needs handling only when the external side is unchanged and one of three
                    // cases holds. First, a recallable InRf item with an update against a
                    // non-draft local or no usable running local. Second, a RegistrationOnly
                    // update against a non-draft local. Third, a NotInRf M25 item, not discarded,
                    // with no local, a removed local, or a rejected create-resept row.
                    line.External.NeedsHandling =
                        !line.External.IsChanged &&
                        ((isExternalRecallable && line.External.Item.CurrentVibItemState == VibItemStates.InRf &&
                         (line.External.CanUpdate && line.Local.Item != null && !(line.Local.IsDraftImport || line.Local.IsDraft) ||
                         !(line.Local.Item != null && !line.Local.IsRemoved && line.State != SamstemmingRowViewer.RowState.RejectedCreateResept && line.Local.IsNotStopped))) ||
                        (line.External.Type == PrescriptionType.RegistrationOnly && line.External.CanUpdate && !(line.Local.Item == null || line.Local.IsDraftImport || line.Local.IsDraft)) ||

                        (line.External.Item.CurrentVibItemState == VibItemStates.NotInRf && line.External.ExternalPrescriptionFromM25 &&
                         (line.Local.Item == null || line.Local.IsRemoved || line.State == SamstemmingRowViewer.RowState.RejectedCreateResept) && !line.External.IsDiscarded));
                }
                else
                {
                    // No external action is offered, so both sides are cleared.
                    line.External.NeedsHandling = false;
                    if (!line.LocalIsEmpty)
                    {
                        line.Local.NeedsHandling = false;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on rows still Unchanged, and only the first matching branch applies. Each
        /// branch records an undo action in CurrentUndo and usually moves State, so that UpdateUndo
        /// later offers the matching undo button.
        /// </summary>
        private void CanBeUndone(SamstemmingRowViewer line)
        {
            if (line.State == SamstemmingRowViewer.RowState.Unchanged)
            {
                // An external-only item awaiting M5 becomes PendingRecall, which UpdateUndo maps
                // to External.CanUndoRecall.
                if (line.LocalIsEmpty && !line.ExternalIsEmpty && line.External.CurrentVibItemState == VibItemStates.M5Pending && line.External.Item.CanUndo)
                {
                    line.CurrentUndo = new SamstemmingUndoInfo { Action = "Recalling" };
                    line.State = SamstemmingRowViewer.RowState.PendingRecall;
                }
                else if (!line.LocalIsEmpty && !line.ExternalIsEmpty && line.External.CurrentVibItemState == VibItemStates.M5Pending && line.External.Item.CanUndo && line.Local.Item.DischargeState == DischargeState.Endre)
                {
                    // For an Endre local in this case, State stays Unchanged, and UpdateUndo's
                    // Unchanged case sets the recall undo instead.
                    line.CurrentUndo = new SamstemmingUndoInfo { Action = "Recalling" };
                }
                else if (!line.LocalIsEmpty && !line.ExternalIsEmpty &&
                         (line.Local.CurrentVibItemState == VibItemStates.M1Failed || line.Local.CurrentVibItemState == VibItemStates.M1Pending))
                {
                    // A local renewal that is pending or failed at M1 becomes Renew if the user
                    // may undo it. Clone captures the row as it was before State changes.
                    if (this.checkUserPrivilege.CanUndo(currentUser, this.configurationService.LocalOrganizationIsDentist(), line.Local.Type == PrescriptionType.ImportedPrescription, line.Local.Item.LastEditedBy, line.Local.Item.CreatedBy, line.Local.IsDraft, line.Local.PrescriptionOwnerUserRole, line.Local.IsDiscarded, true))
                    {
                        line.CurrentUndo = new SamstemmingUndoInfo { Action = "UndoRenewing", RowBeforeChanges = line.Clone() };
                        line.State = SamstemmingRowViewer.RowState.Renew;
                    }
                }
                else if (!line.LocalIsEmpty && line.Local.IsDraftOrProposedToSeponate
                                            && (line.ExternalIsEmpty || line.External.CurrentVibItemState == VibItemStates.NotInRf)
                                            && !line.Local.CanAccept && !line.Local.CanReject
                                            && (line.Local.LibItemInfo == null || line.Local.LibItemInfo.CanUndo))
                {
                    line.CurrentUndo = new SamstemmingUndoInfo { Action = "UndoDraft" };
                    line.State = SamstemmingRowViewer.RowState.Draft;
                }
                else if (!line.LocalIsEmpty && line.ExternalIsEmpty &&
                         (line.Local.CurrentVibItemState == VibItemStates.Start || line.Local.CurrentVibItemState == VibItemStates.M1Pending || line.Local.CurrentVibItemState == VibItemStates.M1Failed)
                         && line.Local.Item.DischargeState == DischargeState.Default
                         && !HasPatientDischarge)
                {
                    if (this.checkUserPrivilege.CanUndo(currentUser, this.configurationService.LocalOrganizationIsDentist(), line.Local.Type == PrescriptionType.ImportedPrescription, line.Local.Item.LastEditedBy, line.Local.Item.CreatedBy, line.Local.IsDraft, line.Local.Item.PrescriptionOwnerUserRole, line.Local.IsDiscarded, true))
                    {
                        line.CurrentUndo = new SamstemmingUndoInfo { Action = "UndoNew", RowBeforeChanges = line.Clone() };
                        line.State = SamstemmingRowViewer.RowState.New;
                    }
                }
                else if (!line.LocalIsEmpty && (line.Local.IsDraftRecall || line.Local.IsProposedToSeponate || line.Local.IsDraftImport) && line.Local.Item.CanUndo ||
                         !line.ExternalIsEmpty && line.External.IsDraftRecall && line.External.Item.CanUndo)
                {
                    line.CurrentUndo = new SamstemmingUndoInfo { Action = "UndoDraft" };
                    line.State = SamstemmingRowViewer.RowState.Draft;
                }
            }
        }

        /// <summary>
        /// Builds several exception cases and then one large condition for External.CanRecall. It
        /// reads External.CanUpdate, so CanBeUpdated must run first on rows that have both sides.
        /// The External side and its Item are dereferenced directly.
        /// </summary>
        private void CanBeRecalled(SamstemmingRowViewer line)
        {
            // A local item that is still Draft, failing or pending at M1, or proposed to seponate
            // blocks recall. The only exception is the renew-from-discharge case.
            bool localHasNotFinishedStateInLibrs = !line.LocalIsEmpty && (
                line.Local.CurrentVibItemState == VibItemStates.Draft ||
                line.Local.CurrentVibItemState == VibItemStates.M1Failed ||
                line.Local.CurrentVibItemState == VibItemStates.M1Pending || line.Local.Item.IsProposedToSeponate);
            // In discharge mode, a Seponere local with a running external item lets recall skip
            // the item's own CanRecall flag and the InRf requirement.
            bool isDischargedKur = !line.LocalIsEmpty && (HasPatientDischarge && line.Local.Item.DischargeState == DischargeState.Seponere && !line.ExternalIsEmpty && line.External.IsNotStopped);
            bool isRejectedCreateRept = !line.LocalIsEmpty && (HasPatientDischarge && !line.ExternalIsEmpty && (line.State.HasFlag(SamstemmingRowViewer.RowState.RejectedCreateResept) || line.State.HasFlag(SamstemmingRowViewer.RowState.AddedUpdatedResept)) &&
                line.External.CurrentVibItemState != VibItemStates.M5Pending);
            var isAddedUpdatedWithExtraTreatment = !line.LocalIsEmpty && line.State.HasFlag(SamstemmingRowViewer.RowState.AddedWithExtraTreatment) && HasPatientDischarge && line.Local.Item.DischargeState == DischargeState.Default &&
                !line.ExternalIsEmpty && line.External.IsNotStopped;
            var isRenewFromDischarged = HasPatientDischarge && line.State.HasFlag(SamstemmingRowViewer.RowState.Renew) && line.Local?.PreviousItem?.Item != null && line.Local.PreviousItem.Item.DischargeState == DischargeState.Endre;
            // HasFlag with a combined mask needs both the Rejected and the LocalRemoved bits set.
            bool isLocalRejectedAndRemoved = line.LocalIsEmpty && line.State.HasFlag(SamstemmingRowViewer.RowState.Rejected | SamstemmingRowViewer.RowState.LocalRemoved);

            bool hasPllItem = this.isPllAvailable && (line.External.FromM25 || line.External.RfIdHistoryInfo?.HasPllItem == true);
            bool isExternalRecallable;
            // When the rows are equal, or the local vib state is not NotInRf (including when Local
            // is null), recall needs no PLL item and a local side that is empty, stopped or
            // removed. Example: with a running local and no PLL item, the result is false.
            // Otherwise it is always true.
            if (line.AreEqual || line.Local?.CurrentVibItemState != VibItemStates.NotInRf)
            {
                isExternalRecallable = !hasPllItem && (line.LocalIsEmpty || line.Local?.IsNotStopped != true || line.Local.IsRemoved);
            }
            else
            {
                isExternalRecallable = true;
            }
            // True when the external item is stopped, comes from M25 or has a PLL item, and
            // VibItemStates.IsRecallable accepts its states.
            bool isNotStopped = !line.External.IsNotStopped && (line.External.Item.FromM25 || hasPllItem) && VibItemStates.IsRecallable(line.External.CurrentVibItemState, line.External.Item.StateInRf, line.External.Item.NotRecalledInRF);
            // Recall needs all of these: item permission, or one of the exceptions; no draft
            // recall; a suitable state; InRf, or the discharged-kur case; no NotRecalledInRF flag;
            // a finished local; no running local that is itself stoppable or a draft recall,
            // unless an exception applies; not read-only; no offered update; and, for an
            // external-only M25 item while PLL is available, the stopped-and-recallable case.
            line.External.CanRecall = (line.External.Item.CanRecall && isExternalRecallable || isDischargedKur || line.External.Item.CanRecall && isNotStopped) && !line.External.Item.IsDraftRecall &&
                                      (line.State.HasFlag(SamstemmingRowViewer.RowState.Unchanged) || line.State.HasFlag(SamstemmingRowViewer.RowState.AddedWithExtraTreatment)
                                       || line.State.HasFlag(SamstemmingRowViewer.RowState.Accepted) && isExternalRecallable || isRejectedCreateRept || isRenewFromDischarged || isLocalRejectedAndRemoved) &&
                                      (line.External.CurrentVibItemState == VibItemStates.InRf || isDischargedKur) && !line.External.Item.NotRecalledInRF && (!localHasNotFinishedStateInLibrs || isRenewFromDischarged) &&
                                      (!(!(line.LocalIsEmpty || isExternalRecallable) && (line.Local.CanStop || line.Local.IsDraftRecall)) || line.Local.Item.DischargeState == DischargeState.Endre || isDischargedKur || isRejectedCreateRept || isRenewFromDischarged ||
                                       isAddedUpdatedWithExtraTreatment) && !line.External.IsReadOnly && !line.External.CanUpdate &&
                                      (!(line.LocalIsEmpty && line.External.Item.FromM25 && this.isPllAvailable) || isNotStopped);
        }

        /// <summary>
        /// Organizations for which LocalOrganizationIsDentist returns true never get linking.
        /// CanLink then stays false from the reset.
        /// </summary>
        private void CanBeLinked(SamstemmingRowViewer line, bool isPllPatient = false)
        {
            if (!configurationService.LocalOrganizationIsDentist())
            {
                // The row must have the Unchanged flag. A removed local is accepted only in
                // discharge mode.
                bool isValidLocalState = line.State.HasFlag(SamstemmingRowViewer.RowState.Unchanged) &&
                                   (!line.State.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved) || HasPatientDischarge);
                // Linking needs PLL to be unavailable and a non-PLL patient. External-only M96
                // rows that are not from M25 are excluded while their treatment is running or in
                // intermission. The external side must be enabled, running, not expired, not a
                // draft recall, not freetext, outside M5, and not deleted unless discarded or
                // removed.
                bool isLinkable = (!this.isPllAvailable && !isPllPatient && (!(line.LocalIsEmpty && !line.ExternalIsEmpty && line.External.FromM96 && !line.External.FromM25) ||
                                         line.External.RfStatus != RfStatusIcon.RunningTreatment && line.External.RfStatus != RfStatusIcon.IntermissionTreatment))
                    && isValidLocalState
                    && line.External.IsEnabled && line.External.IsNotStopped && !line.External.IsExpiredKur && !line.External.IsDraftRecall
                    && !line.External.IsExternalFreetext && line.External.CurrentVibItemState != VibItemStates.M5Pending && line.External.CurrentVibItemState != VibItemStates.M5Failed
                    && line.External.Item != null && (!(line.External.Item.Deleted && !line.External.Item.IsDiscarded) || line.External.Item.IsRemoved);
                // A null external item makes this false without calling the privilege check.
                bool isUserPrivileged = line.External.Item != null &&
                    this.checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(
                        this.currentUser,
                        line.External.PrescriptionOwnerUserRole, line.External.Atc,
                        line.External.Item.HasRefusjon,
                        line.External.Item.RequiresDrugAuthorization,
                        line.External.Item.DraftState,
                        this.patientLimitedInfo, false, true);
                // Stays true when there is no external vib item. When there is one but it is not a
                // LibItemInfo, linking is refused.
                bool isRenewableInFest = true;
                if (line?.External?.Item?.ExternalVibItem != null)
                {
                    var libItemInfo = line.External.Item.ExternalVibItem as LibItemInfo;
                    isRenewableInFest = libItemInfo != null && !libItemInfo.CannotRenewReasonNotFoundInFest && !libItemInfo.CannotRenewReasonNotActiveInFest;
                }
                // In discharge mode, a local marked Endre, Seponere or Reinsanseringsknapp blocks
                // linking.
                bool isNotHandledByDischarge = !(HasPatientDischarge && !line.LocalIsEmpty) ||
                    line.Local.Item.DischargeState != DischargeState.Endre && line.Local.Item.DischargeState != DischargeState.Seponere && line.Local.Item.DischargeState != DischargeState.Reinsanseringsknapp;
                // Anticoagulant-capable items need an active non-anticoagulant local row in both
                // collections. Other items need one in either collection.
                line.External.CanLink = isUserPrivileged && isLinkable && isRenewableInFest && isNotHandledByDischarge
                    && (line.External.Item.CanBeAnticoagulant ? this.areLocalItemsAvailableForAKLinking : this.areLocalItemsAvailableForLinking);
            }
        }

        /// <summary>
        /// Called only when both sides are present. The guard needs a real external InternalId that
        /// differs from both the local item and its previous item, and rows that are not equal.
        /// </summary>
        private void CanBeUpdated(SamstemmingRowViewer line)
        {
            if (line.External?.Item?.InternalId != null && line.External.Item.InternalId != Guid.Empty && !line.AreEqual && line.External.Item.InternalId != line.Local.Item.InternalId && line.External.Item.InternalId != line.Local.Item.PreviousItem?.InternalId)
            {
                bool isSameItemWithoutReseptId = string.IsNullOrWhiteSpace(line.External.ReseptId) && line.External.Item != null && line.External.Item.InternalId == line.Local.Item.InternalId;
                // Example: a local ReseptId that differs from the external one, or an external
                // with no ReseptId, makes this true. Identical ids or a local without one make it
                // false.
                bool isReal = !string.IsNullOrWhiteSpace(line.Local?.ReseptId) && !isSameItemWithoutReseptId && (string.IsNullOrWhiteSpace(line.External.ReseptId) || line.External.ReseptId != line.Local.ReseptId);
                // True when the local previous item's NewReseptId matches the external ReseptId or
                // appears in the external RfId history, or when the local history lists the
                // external ReseptId as new.
                var isNewReseptId = (!string.IsNullOrWhiteSpace(line.Local?.PreviousItem?.Item?.NewReseptId) &&
                                     (line.Local.PreviousItem.Item.NewReseptId == line.External.ReseptId ||
                                      line.External.RfIdHistoryInfo?.HasRfId(line.Local.PreviousItem.Item.NewReseptId) == true))
                                    || line.Local?.RfIdHistoryInfo != null && line.Local.RfIdHistoryInfo.HasNewReseptId(line.External.Item.ReseptId);
                // Needs isReal. It is true when the local previous item has the external ReseptId.
                // Otherwise, when the local item is not reg-renewed from Rf, or the id is new, a
                // non-empty PreviousVibItemId must equal the external VibItemId. A reg-renewed
                // local without a new id counts as renewed.
                var isRegRenewed = isReal && line.Local != null && (!string.IsNullOrWhiteSpace(line.Local.PreviousItem?.ReseptId) && line.Local.PreviousItem.ReseptId == line.External.ReseptId || ((!line.Local.IsRegRenewedFromRf || isNewReseptId) ? (line.Local.LibItemInfo != null && (line.External.Item.ExternalVibItem != null && line.Local.LibItemInfo.PreviousVibItemId != Guid.Empty && line.Local.LibItemInfo.PreviousVibItemId == line.External.Item.ExternalVibItem.VibItemId)) : true));
                // When the patient has an AK journal and the external item can be anticoagulant,
                // updating is allowed only if the local anticoagulant was created before the
                // external prescription's issue date.
                var isAnticoagulantUpdateAvailable = this.patientHasAnAkJournal && line.External.Item != null && line.External.Item.CanBeAnticoagulant;
                var isAnticoagulantUpdateCase = isAnticoagulantUpdateAvailable && line.Local != null && line.Local.Item.IsAnticoagulant && line.Local.Item.CreateDate < line.External.Item.PrescriptionIssueDate;
                // Imported prescriptions not in Vib have their locally known ReseptId ignored, so
                // they can still qualify for update.
                var isImportFromPastReseptId = line.External.Item.ExternalVibItem != null && !line.External.Item.ExternalVibItem.InVib && line.External.Item.ExternalVibItem.PrescriptionType == PrescriptionType.ImportedPrescription;
                var reseptIdLocallyKnown = line.External.Item.ReseptIdLocallyKnown && !isImportFromPastReseptId;
                bool hasPllChange = line.External.IsRfLibItemDifferentFromResept;
                // Either privilege is enough: changing without drafts, or creating a draft.
                bool isUpdatable = (line.External.Item.InternalId != line.Local.Item.InternalId || hasPllChange) &&
                    (this.checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(
                        this.currentUser,
                        line.External.PrescriptionOwnerUserRole, line.External.Atc,
                        line.External.Item.HasRefusjon,
                        line.External.Item.RequiresDrugAuthorization,
                        line.External.Item.DraftState, this.patientLimitedInfo, false, true) || this.checkUserPrivilege.CanCreateDraft(this.currentUser));

                // Unchanged, Renew and Draft always qualify. AutomaticallyStoppedInSession
                // qualifies only for non-Eresept M25 items, registrations, RecalledRf items or
                // changed imports, and only when the local is a registration, the external item is
                // RecalledRf, or the item is a changed import.
                bool isExternalRecallableState = line.State == SamstemmingRowViewer.RowState.Unchanged || line.State == SamstemmingRowViewer.RowState.Renew || line.State == SamstemmingRowViewer.RowState.Draft ||
                                                 (line.State == SamstemmingRowViewer.RowState.AutomaticallyStoppedInSession &&
                                                  (line.External.FromM25 && line.External.Type != PrescriptiontypeM25.Eresept ||
                                                   line.External.Item.LocalLibItemInfo != null && PrescriptionType.IsRegistration(line.External.Item.LocalLibItemInfo.PrescriptionType, line.External.Item.LocalLibItemInfo.ImportedRegStatus) ||
                                                   line.External.Item.CurrentVibItemState == VibItemStates.RecalledRf ||
                                                   line.External.Item.ExternalVibItem.PrescriptionType == PrescriptionType.ImportedPrescription && line.External.IsChanged) &&
                                                  (!(line.Local != null && !PrescriptionType.IsRegistration(line.Local.Item.LocalLibItemInfo.PrescriptionType, line.Local.Item.LocalLibItemInfo.ImportedRegStatus) && line.External.CurrentVibItemState != VibItemStates.RecalledRf) ||
                                                   line.External.Item.ExternalVibItem.PrescriptionType == PrescriptionType.ImportedPrescription && line.External.IsChanged));
                // Update also needs: no M5Pending; no draft recall; a running external item; an
                // unknown and unrenewed ReseptId, or an M25 item on a different treatment chain or
                // with a PLL change; a real difference or PLL change; and no PLL change on a local
                // already imported with resept changes.
                line.External.CanUpdate = isUpdatable && isExternalRecallableState && (line.External.CurrentVibItemState != VibItemStates.M5Pending) && !line.External.IsDraftRecall
                    && line.External.IsNotStopped && ((!reseptIdLocallyKnown && !isRegRenewed) || (line.External.FromM25 && (line.Local.IsRegRenewedFromRf && line.LocalAndExternalOnDifferentTreatmentChains || hasPllChange))) &&
                            ((isReal || hasPllChange) && line.Local != null && !(line.Local.Item.ImportedWithReseptChanges && hasPllChange)) &&
                            (!isAnticoagulantUpdateAvailable || isAnticoagulantUpdateCase);
            }
        }

        /// <summary>
        /// The external item is dereferenced directly, so every row passed here must carry an
        /// external item.
        /// </summary>
        private void CanBeAdded(SamstemmingRowViewer line)
        {
            var externalRow = line.External;
            var currentState = line.State;

            // For a patient with an AK journal, anticoagulant-capable items can never be added.
            var isAnticoagulant = externalRow.Item.CanBeAnticoagulant && this.patientHasAnAkJournal;
            var isCanAdd = this.checkUserPrivilege.CanImportPrescriptions(
                this.currentUser,
                this.configurationService.LocalOrganizationIsDentist(),
                externalRow.PrescriptionOwnerUserRole, externalRow.Atc,
                externalRow.Item.HasRefusjon,
                externalRow.Item.RequiresDrugAuthorization,
                this.patientLimitedInfo, true) || checkUserPrivilege.CanCreateDraft(currentUser);

            // The Unchanged flag is required. A removed local or removed external side is accepted
            // only while the external side is enabled.
            var isValidLocalState = currentState.HasFlag(SamstemmingRowViewer.RowState.Unchanged) &&
                                   (!(currentState.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved) || externalRow.IsRemoved) || externalRow.IsEnabled);

            // In discharge mode, an unchanged Endre local, or a Seponere local with a running
            // external item, allows adding even when the usual state rules would refuse it.
            var isDischargedKur = !line.LocalIsEmpty && HasPatientDischarge && currentState.HasFlag(SamstemmingRowViewer.RowState.Unchanged) && (line.Local.Item.DischargeState == DischargeState.Endre || (line.Local.Item.DischargeState == DischargeState.Seponere && externalRow.IsNotStopped));
            var isRejectedCreateRept = !line.LocalIsEmpty && HasPatientDischarge && !line.ExternalIsEmpty && currentState.HasFlag(SamstemmingRowViewer.RowState.RejectedCreateResept) &&
                line.External.CurrentVibItemState != VibItemStates.M5Pending;
            var isRenewFromDischarged = HasPatientDischarge && currentState.HasFlag(SamstemmingRowViewer.RowState.Renew) && externalRow.CurrentVibItemState == VibItemStates.InRf
                && line.Local?.PreviousItem?.Item != null && line.Local.PreviousItem.Item.DischargeState == DischargeState.Endre;
            // Both flags must be set. Unlike the local-removed case in CanBeRecalled, the local
            // side is not required to be empty.
            bool isLocalRejectedAndRemoved = currentState.HasFlag(SamstemmingRowViewer.RowState.Rejected) && currentState.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved);

            // Excludes M96-only items without a PLL item whose treatment is running or in
            // intermission. Otherwise it needs: a running item, an open-ended or matching-stop M96
            // item, or a discharge exception; a valid state; not expired or anticoagulant; no
            // draft recall or M5 state; not deleted unless discarded or removed; the head of its
            // history chain; and import privilege.
            externalRow.CanAdd =
                (
                    !(externalRow.IsExternal && externalRow.FromM96 && !externalRow.FromM25 && !externalRow.RfIdHistoryInfo.HasPllItem && (externalRow.RfStatus == RfStatusIcon.RunningTreatment || externalRow.RfStatus == RfStatusIcon.IntermissionTreatment)) &&
                    (externalRow.IsNotStopped || (externalRow.FromM96 && !externalRow.FromM25 && (externalRow.LibItemInfo == null || externalRow.LibItemInfo.DosingHasEndDateAndEqualStopDateOrNoStop)) || isDischargedKur || isRejectedCreateRept || isRenewFromDischarged)
                    && (isValidLocalState || isRejectedCreateRept || isRenewFromDischarged || isLocalRejectedAndRemoved)
                    && !externalRow.IsExpiredKur
                    && !isAnticoagulant
                    && !externalRow.IsDraftRecall && externalRow.CurrentVibItemState != VibItemStates.M5Pending &&
                    externalRow.CurrentVibItemState != VibItemStates.M5Failed && (!externalRow.Item.Deleted || externalRow.Item.IsDiscarded || externalRow.Item.IsRemoved)) &&
                externalRow.Item.IsHeadOfHistoryChain &&
                isCanAdd;
        }

        /// <summary>
        /// When a local item exists, only the local side is considered. The external side can be
        /// accepted or rejected only on rows with no local item, and only as a draft recall.
        /// </summary>
        private static void CanBeAcceptedOrRejected(SamstemmingRowViewer line)
        {
            if (!line.LocalIsEmpty)
            {
                line.Local.CanAccept = (line.Local.IsDraft || line.Local.IsDraftImport || line.IsProposedToSeponate || line.Local.IsDraftRecall) &&
                                  line.Local.Item.VibItemCanAccept;
                line.Local.CanReject = (line.Local.IsDraft || line.Local.IsDraftImport || line.IsProposedToSeponate || line.Local.IsDraftRecall) &&
                                  line.Local.Item.VibItemCanReject;
            }
            else if (!line.ExternalIsEmpty)
            {
                line.External.CanAccept = line.External.IsDraftRecall && line.External.Item.VibItemCanAccept;
                line.External.CanReject = line.External.IsDraftRecall && line.External.Item.VibItemCanReject;
            }
        }

        /// <summary>
        /// A local item can be stopped only if it is finished and running, the user has the right
        /// privilege, and the row state permits it. The external side is read only for Added rows.
        /// </summary>
        private void CanLocalBeStopped(SamstemmingRowViewer item)
        {
            // A draft import whose previous item was NotInRf counts as local-only and cannot be
            // stopped.
            var isLocalOnlyLibremedsdrag = item.Local.IsDraftImport && item.Local.PreviousItem?.Item?.CurrentVibItemState == VibItemStates.NotInRf;
            bool isUserPrivileged = this.checkUserPrivilege.UserCanProceedFromOwner(this.currentUser, item.Local.PrescriptionOwnerUserRole, true) || checkUserPrivilege.CanCreateDraft(currentUser);
            // In discharge mode, Seponere and Reinsanseringsknapp locals are never stoppable.
            // Endre locals are stoppable only when an external side exists. Rows pending or
            // failing at M1 are excluded.
            item.Local.CanStop = !isLocalOnlyLibremedsdrag && !item.Local.IsLinkingDraft && !item.Local.IsDraft && !item.IsProposedToSeponate && !item.Local.IsDraftRecall &&
                                 !item.Local.Item.Deleted && item.Local.IsNotStopped && !item.Local.AutoStopped && isUserPrivileged &&
                                 (item.State == SamstemmingRowViewer.RowState.Unchanged || item.State == SamstemmingRowViewer.RowState.Draft ||
                                   item.State == SamstemmingRowViewer.RowState.AddedWithExtraTreatment || (item.State == SamstemmingRowViewer.RowState.Added && item.External.FromM25)) &&
                                 item.Local.CurrentVibItemState != VibItemStates.M1Pending && item.Local.CurrentVibItemState != VibItemStates.M1Failed
                                 && (!HasPatientDischarge || (item.Local.Item.DischargeState != DischargeState.Seponere && item.Local.Item.DischargeState != DischargeState.Reinsanseringsknapp && (item.Local.Item.DischargeState != DischargeState.Endre || !item.ExternalIsEmpty)));
        }

        /// <summary>
        /// Only in discharge mode, and not for Kosttilskudd items, running unchanged locals marked
        /// Reinsanseringsknapp or Endre get the resept choices. Example: an unchanged Endre local
        /// with no external side gets reject-create and accept-create, and with an external side it
        /// gets reject-create and accept-renew.
        /// </summary>
        private void CanLocalBeCreated(SamstemmingRowViewer item)
        {
            if (item.Local?.Item != null && HasPatientDischarge && !item.Local.Item.IsKosttilskudd)
            {
                bool isPrecedingLocalGoingToProd = item.State == SamstemmingRowViewer.RowState.Unchanged &&
                                                   item.Local.Item.DischargeState == DischargeState.Reinsanseringsknapp;
                bool isPrecedingLocalGoingToDraft = item.State == SamstemmingRowViewer.RowState.Unchanged &&
                                                    item.Local.Item.DischargeState == DischargeState.Endre;
                if (item.Local.IsNotStopped)
                {
                    item.Local.CanRejectCreateResept = isPrecedingLocalGoingToProd || isPrecedingLocalGoingToDraft;

                    item.Local.CanAcceptCreateResept = (isPrecedingLocalGoingToProd || isPrecedingLocalGoingToDraft) &&
                                                       item.ExternalIsEmpty;

                    item.Local.CanAcceptRenewResept = (isPrecedingLocalGoingToProd || isPrecedingLocalGoingToDraft) &&
                                                      !item.ExternalIsEmpty;
                }
            }
        }

        /// <summary>
        /// Only M25 items that are not InRf, in an Unchanged row, without a TreatmentStop and not
        /// deleted can be stopped, and only while becoming multidose responsible and with
        /// privilege. In discharge mode, an Endre local blocks it.
        /// </summary>
        private void CanExternalBeStopped(SamstemmingRowViewer line)
        {
            bool isUserPrivileged = this.checkUserPrivilege.UserCanProceedFromOwner(this.currentUser, line.External.PrescriptionOwnerUserRole, true) || checkUserPrivilege.CanCreateDraft(currentUser);
            line.External.CanStop = line.External.FromM25 && line.External.CurrentVibItemState != VibItemStates.InRf
                                    && line.State.HasFlag(SamstemmingRowViewer.RowState.Unchanged) && BecomingMultidoseResponsible && line.External?.TreatmentStop == null && isUserPrivileged && !line.External.Item.Deleted && (!(HasPatientDischarge && !line.LocalIsEmpty) || line.Local.Item.DischargeState != DischargeState.Endre);
        }

        /// <summary>
        /// A history entry may be recalled only while it is InRf, writable, not a draft recall, and
        /// its item allows recall.
        /// </summary>
        private static void HistoryItemCanBeRecalled(SamstemmingItemViewer historyItem)
        {
            historyItem.CanRecall = !historyItem.IsReadOnly && historyItem.Item.CanRecall &&
                                    historyItem.CurrentVibItemState == VibItemStates.InRf && !historyItem.IsDraftRecall;
        }
    }
}
