/*
 * Reverses the most recent reconciliation action on a row, picking a handler from the action name
 * stored in SamstemmingUndoInfo. Most handlers take the row's local or external item id and call
 * IUndoVibItems.Undo with a callback that runs with the response. In that callback they either put
 * back the saved row through UndoLine or rebuild the local side through ReplaceLocalItem. Some
 * paths call IVibService directly and use its result at once. Each handler also edits the undo
 * info's ReseptIdsToRemove and ItemsRecalledInThisSession lists in place, so the caller's session
 * bookkeeping drops what was undone. The patient id is read from the navigator's current context
 * on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// Maps each kind of row action to the server undo call it needs and to the change of row state
    /// that follows from the response.
    /// </summary>
    public class SamstemmingActionUndoer : IUndoSamstemmingActions
    {
        private readonly IViewNavigator navigator;
        /// <summary>
        /// Used for direct server calls such as undoing pending recalls, reloading items and
        /// changing flags, outside the undoer's callback path.
        /// </summary>
        private readonly IVibService vibService;
        /// <summary>
        /// Undo path used by most handlers; it takes the item id, patient id, the dialog flag, the
        /// undo info and a callback for the response.
        /// </summary>
        private readonly IUndoVibItems undoer;
        private readonly IRfStatusInformationProvider rfStatusInformationProvider;
        /// <summary>
        /// This field and the next three, together with rfStatusInformationProvider, are passed on
        /// to each SamstemmingItemViewer built here.
        /// </summary>
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IUpdateSamstemmingActions updateSamstemmingActions;
        private readonly IClock clock;
        private readonly ICodingSystems codingSystems;
        private readonly IDraftChainTextProvider draftChainTextProvider;

        /// <summary>
        /// Stores the collaborators without checks, so a null one only fails when a handler first
        /// uses it.
        /// </summary>
        public SamstemmingActionUndoer(
            IViewNavigator navigator,
            IVibService vibService,
            IUndoVibItems undoer,
            IRfStatusInformationProvider rfStatusInformationProvider,
            ICaveTooltipDecorator caveTooltipDecorator,
            IUpdateSamstemmingActions updateSamstemmingActions,
            IClock clock,
            ICodingSystems codingSystems,
            IDraftChainTextProvider draftChainTextProvider
        )
        {
            this.navigator = navigator;
            this.vibService = vibService;
            this.undoer = undoer;
            this.rfStatusInformationProvider = rfStatusInformationProvider;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.updateSamstemmingActions = updateSamstemmingActions;
            this.clock = clock;
            this.codingSystems = codingSystems;
            this.draftChainTextProvider = draftChainTextProvider;
        }

        /// <summary>
        /// The match on undoInfo.Action is exact and case-sensitive. rejectUndoing reaches only the
        /// Accepting and Rejecting handler. showDialogForUndoUpdate reaches the Updating, Removing
        /// and Accepting/Rejecting handlers. hasPatientDischarge reaches the Adding, renew,
        /// accept/reject, draft and new handlers. A null undoInfo raises ArgumentException rather
        /// than ArgumentNullException.
        /// </summary>
        public void UndoLastOperation(SamstemmingUndoInfo undoInfo, bool rejectUndoing, bool showDialogForUndoUpdate, bool hasPatientDischarge)
        {
            if (undoInfo == null)
            {
                throw new ArgumentException("No UndoInfo object to undo last operation");
            }

            switch (undoInfo.Action)
            {
                case "Adding":
                    UndoAdd(undoInfo, hasPatientDischarge);
                    break;
                case "Linking":
                    UndoLink(undoInfo);
                    break;
                case "Recalling":
                    UndoRecall(undoInfo);
                    break;
                case "Stopping":
                    UndoStop(undoInfo);
                    break;
                case "Updating":
                    UndoUpdate(undoInfo, showDialogForUndoUpdate);
                    break;
                // These three action names share one handler; for example "AcceptingRenewResept"
                // ends in UndoRenew just like "UndoRenewing".
                case "UndoRenewing":
                case "AcceptingCreateResept":
                case "AcceptingRenewResept":
                    UndoRenew(undoInfo, hasPatientDischarge);
                    break;
                case "Accepting":
                case "Rejecting":
                    UndoAcceptReject(undoInfo, rejectUndoing, showDialogForUndoUpdate, hasPatientDischarge);
                    break;
                case "UndoDraft":
                    UndoDraft(undoInfo, hasPatientDischarge);
                    break;
                case "UndoNew":
                    UndoNew(undoInfo, hasPatientDischarge);
                    break;
                case "Removing":
                    UndoRemove(undoInfo, showDialogForUndoUpdate);
                    break;
                case "RejectingCreateResept":
                    UndoRejectCreateResept(undoInfo);
                    break;
                // Any action name not listed, including null, raises NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Puts a row back to its saved snapshot by calling the row's own CurrentUndo.UpdateRow
        /// with that snapshot and the row. It does nothing when there is no CurrentUndo, no
        /// snapshot or no UpdateRow. Most undo callbacks in this class end here.
        /// </summary>
        private static void UndoLine(SamstemmingRowViewer line)
        {
            if (line.CurrentUndo?.RowBeforeChanges != null)
            {
                line.CurrentUndo.UpdateRow?.Invoke(line.CurrentUndo.RowBeforeChanges, line);
            }
        }

        /// <summary>
        /// Chooses which side of the row to undo and runs the undoer with the caller's dialog
        /// choice. The row is put back only if the server returns an UndoResponse.
        /// </summary>
        private void UndoRemove(SamstemmingUndoInfo undoInfo, bool showDialog = true)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            // HasFlag with a combined mask is true only when both Rejected and LocalRemoved are
            // set. Only with that and an empty local side is the external item's id used. A row
            // flagged LocalRemoved alone uses the local id.
            var undoItemId = currentRow.LocalIsEmpty && currentRow.State.HasFlag(SamstemmingRowViewer.RowState.Rejected | SamstemmingRowViewer.RowState.LocalRemoved) ?
                currentRow.External.Item?.InternalId : currentRow.Local.Item?.InternalId;

            // A missing item, a missing id or Guid.Empty leaves the row as it is, with no server
            // call.
            if (undoItemId.HasValue && undoItemId.Value != Guid.Empty)
            {
                this.undoer.Undo(
                    undoItemId.Value,
                       patientId, showDialog, true, undoInfo, false, false,
                    response =>
                    {
                        if (response?.UndoResponse != null)
                        {
                            UndoLine(currentRow);
                        }
                    });
            }
        }

        /// <summary>
        /// Undoes the external item with the dialog shown, and restores the row once the server
        /// returns an UndoResponse.
        /// </summary>
        private void UndoDiscard(SamstemmingUndoInfo undoInfo)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.ExternalIsEmpty && currentRow.External.Item.InternalId.HasValue)
            {
                this.undoer.Undo(
                    currentRow.External.Item.InternalId.Value,
                       patientId, true, true, undoInfo, false, false,
                    response =>
                    {
                        if (response?.UndoResponse != null)
                        {
                            UndoLine(currentRow);
                        }
                    });
            }
        }

        /// <summary>
        /// Handles both Accepting and Rejecting. When the local item has an id, that item is undone
        /// and the callback fixes the row and the session lists. When it has none but an external
        /// item exists, the external draft recall is undone instead. With both sides empty nothing
        /// happens.
        /// </summary>
        private void UndoAcceptReject(SamstemmingUndoInfo undoInfo, bool rejectUndoing, bool showDialog, bool hasPatientDischarge)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.LocalIsEmpty && currentRow.Local.Item.InternalId.HasValue)
            {
                var undoItemId = currentRow.Local.Item.InternalId.Value;

                this.undoer.Undo(
                    undoItemId,
                       patientId, showDialog, true, undoInfo, rejectUndoing, hasPatientDischarge,
                    response =>
                    {
                        // The steps run in order: row fix for Rejecting, session-list cleanup for
                        // Accepting, then the proposed-stop resept id, then a final restore. An
                        // early return skips everything after it.
                        if (response?.UndoResponse != null)
                        {
                            //Endring av rad pga krav fra VEDum op-140
                            if (undoInfo.Action == "Rejecting")
                            {
                                // A row proposed to stop gets its local side rebuilt from the item
                                // the server returned, marked Unchanged.
                                if (currentRow.IsProposedToSeponate)
                                {
                                    ReplaceLocalItem(currentRow, response.UndoResponse.Item1.SamstemmingItem,
                                        SamstemmingRowViewer.RowState.Unchanged, isLocalRecall: false, hasPatientDischarge: hasPatientDischarge);
                                }
                                else if (response.UndoResponse.Item1?.SamstemmingItem != null)
                                {
                                    if (response.UndoResponse.Item1.SamstemmingItem.IsDraftImport)
                                    {
                                        ReplaceLocalItem(currentRow, response.UndoResponse.Item1.SamstemmingItem, SamstemmingRowViewer.RowState.Unchanged, false, hasPatientDischarge);
                                    }
                                    else if (response.UndoResponse.Item1.SamstemmingItem.IsDraftRecall)
                                    {
                                        // For a draft recall the whole row is put back from its
                                        // snapshot, and the return skips the list edits below.
                                        UndoLine(currentRow);
                                        return;
                                    }
                                }
                            }

                            //Endring av rad pga krav fra VEDum op-140
                            if (undoInfo.Action == "Accepting" && undoInfo.ItemsRecalledInThisSession != null)
                            {
                                //resept er endret siden egetinnlagt er aksepert og draft recalled kan ikke endres, må huske å slette egetinnlagt item .. 
                                if (undoInfo?.CurrentRow?.External.HistoryItems != null
                                    && undoInfo?.RowBeforeChanges?.Local?.Item != null
                                    && undoInfo.RowBeforeChanges.Local.Item.DraftState == DraftStates.DraftHasExternalPrescriptionElementForRenewOrRecall)
                                {
                                    // Only the first history item in state M5Pending is taken out
                                    // of the recalled list.
                                    var itemToDelete = undoInfo.CurrentRow.External.HistoryItems.FirstOrDefault(x => x.CurrentVibItemState == VibItemStates.M5Pending);
                                    if (itemToDelete != null)
                                    {
                                        undoInfo.ItemsRecalledInThisSession.Remove(itemToDelete.Item);
                                    }
                                }
                                else if (undoInfo?.CurrentRow?.Local != null)
                                {
                                    // In every other case the current local item is the one
                                    // dropped from the recalled list.
                                    undoInfo.ItemsRecalledInThisSession.Remove(undoInfo.CurrentRow.Local.Item);
                                }
                            }

                            // If the row before the change was proposed to stop and had a resept
                            // id, that id no longer needs to be removed, so it is dropped from
                            // ReseptIdsToRemove.
                            if (undoInfo.RowBeforeChanges?.Local != null && undoInfo.RowBeforeChanges.Local.IsProposedToSeponate && undoInfo.ReseptIdsToRemove != null
                                && !string.IsNullOrWhiteSpace(undoInfo.RowBeforeChanges.Local.ReseptId))
                            {
                                undoInfo.ReseptIdsToRemove.Remove(undoInfo.RowBeforeChanges.Local.ReseptId);
                            }

                            // Accepting always restores the snapshot here once Item1 exists.
                            // Rejecting restores it only if the server reports the item was
                            // removed, and that can follow a ReplaceLocalItem made above.
                            if (response.UndoResponse.Item1 != null && (response.UndoResponse.Item1.WasItemRemoved || undoInfo.Action == "Accepting"))
                            {
                                UndoLine(currentRow);
                            }
                        }
                    });
            }
            else if (!currentRow.ExternalIsEmpty)
            {
                //Handles the case where the user has accepted an external item
                HandleUndoExternalDraftRecall(patientId, currentRow, hasPatientDischarge);
            }
        }

        /// <summary>
        /// Undoes the external item straight through IVibService with the flag set to true. The row
        /// is set to Unchanged and refreshed even when the response is null. A non-null response
        /// adds a viewer for the returned item, passing false to AddItem where ReplaceLocalItem
        /// passes true.
        /// </summary>
        private void HandleUndoExternalDraftRecall(Guid patientId, SamstemmingRowViewer pair, bool hasPatientDischarge)
        {
            vibService.Undo(
                pair.External.Item.InternalId.Value,
                patientId,
                true,
                (response) =>
                {
                    pair.State = SamstemmingRowViewer.RowState.Unchanged;
                    if (response != null)
                    {
                        pair.AddItem(
                            new SamstemmingItemViewer(
                                response.Value.Item1.SamstemmingItem,
                                this.rfStatusInformationProvider,
                                this.caveTooltipDecorator,
                                this.clock,
                                this.codingSystems,
                                this.draftChainTextProvider,
                                false,
                                hasPatientDischarge),
                            false,
                            null);
                    }

                    pair.RefreshLine();
                });
        }

        /// <summary>
        /// Rebuilds the local side of a row: the old local item is always removed first. A new
        /// viewer is added when newLocalItem is non-null and its LocalLibItemInfo.InVib is set.
        /// Because &amp;&amp; binds tighter than ||, it is also added whenever isLocalRecall is
        /// true, whatever newLocalItem holds.
        /// </summary>
        private void ReplaceLocalItem(SamstemmingRowViewer pair, SamstemmingItem newLocalItem, SamstemmingRowViewer.RowState rowState, bool isLocalRecall, bool hasPatientDischarge)
        {
            pair.RemoveLocal();

            if (newLocalItem != null && newLocalItem.LocalLibItemInfo.InVib || isLocalRecall)
            {
                pair.AddItem(
                    new SamstemmingItemViewer(
                        newLocalItem,
                        this.rfStatusInformationProvider,
                        this.caveTooltipDecorator,
                        this.clock,
                        this.codingSystems,
                        this.draftChainTextProvider,
                        false,
                        hasPatientDischarge),
                    true,
                    null);
            }

            // The state is set first, then the row goes to HandleLine, and only after that is the
            // line refreshed.
            pair.State = rowState;
            this.updateSamstemmingActions.HandleLine(pair, false);
            pair.RefreshLine();
        }

        /// <summary>
        /// Undoes a renewal or an accepted create or renew of a resept through the local item.
        /// After a response it resets or reloads the external side, records the local resept id for
        /// removal, and rebuilds the local side from the returned item.
        /// </summary>
        private void UndoRenew(SamstemmingUndoInfo undoInfo, bool hasPatientDischarge)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.LocalIsEmpty && currentRow.Local.Item.InternalId.HasValue)
            {
                var undoItemId = currentRow.Local.Item.InternalId.Value;

                this.undoer.Undo(
                    undoItemId,
                       patientId, true, true, undoInfo, false, hasPatientDischarge,
                    response =>
                    {
                        if (response?.UndoResponse != null)
                        {
                            if (!currentRow.ExternalIsEmpty)
                            {
                                if (currentRow.External.Item.CurrentVibItemState == VibItemStates.M5Pending)
                                {
                                    // A pending M5 external item goes back to InRf on both the
                                    // viewer and the item, and is marked as locally known and not
                                    // different from the resept.
                                    currentRow.External.SetItemState(VibItemStates.InRf);
                                    currentRow.External.Item.CurrentVibItemState = VibItemStates.InRf;
                                    currentRow.External.Item.ReseptIdLocallyKnown = true;
                                    currentRow.External.Item.IsRfLibItemDifferentFromResept = false;
                                }

                                // This check comes after the M5Pending block, which has just set
                                // the state to InRf, so one pass never runs both blocks.
                                if (currentRow.External.Item.CurrentVibItemState == VibItemStates.M1Pending)
                                {
                                    // The external viewer is rebuilt from the first history item
                                    // loaded from the server. Without a history item, or with an
                                    // empty id, the row keeps its current external viewer.
                                    var id = currentRow.External.Item.HistoryItems?.FirstOrDefault()?.InternalId;

                                    if (id.HasValue && id.Value != Guid.Empty)
                                    {
                                        currentRow.External = new SamstemmingItemViewer(
                                            vibService.LoadSamstemmingItem(id.Value),
                                            false,
                                            this.rfStatusInformationProvider, 
                                            this.caveTooltipDecorator, 
                                            this.clock, 
                                            this.codingSystems,
                                            this.draftChainTextProvider,
                                            false,
                                            hasPatientDischarge);
                                    }
                                }
                            }

                            // This must run before ReplaceLocalItem, which removes the local side
                            // whose resept id is read here.
                            if (undoInfo.ReseptIdsToRemove != null && !string.IsNullOrWhiteSpace(currentRow.Local.ReseptId))
                            {
                                undoInfo.ReseptIdsToRemove.Add(currentRow.Local.ReseptId);
                            }

                            ReplaceLocalItem(currentRow, response.UndoResponse.Item1.SamstemmingItem, SamstemmingRowViewer.RowState.Unchanged,
                                isLocalRecall: false, hasPatientDischarge: hasPatientDischarge);
                        }
                    });
            }
        }

        /// <summary>
        /// Undoes a newly created local item, but only on a row with no external side. After a
        /// response the local resept id is queued for removal, the row is cleared to state None,
        /// and the line is refreshed.
        /// </summary>
        private void UndoNew(SamstemmingUndoInfo undoInfo, bool hasPatientDischarge)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.LocalIsEmpty && currentRow.Local.Item.InternalId.HasValue && currentRow.ExternalIsEmpty)
            {
                var undoItemId = currentRow.Local.Item.InternalId.Value;

                this.undoer.Undo(
                    undoItemId,
                       patientId, true, true, undoInfo, false, hasPatientDischarge,
                    response =>
                    {
                        if (response?.UndoResponse != null)
                        {
                            if (undoInfo.ReseptIdsToRemove != null && !string.IsNullOrWhiteSpace(currentRow.Local.ReseptId))
                            {
                                undoInfo.ReseptIdsToRemove.Add(currentRow.Local.ReseptId);
                            }

                            // The resept id has already been read above, because RemoveLocal drops
                            // the local side it comes from.
                            currentRow.State = SamstemmingRowViewer.RowState.None;
                            currentRow.RemoveLocal();
                            var m8Response = response.UndoResponse;
                            // The == true comparison treats any null in the chain as false. Only a
                            // returned item flagged IsPaperM8 is shown again on the row.
                            if (m8Response?.Item1?.SamstemmingItem?.IsPaperM8 == true)
                            {
                                currentRow.AddItem(new SamstemmingItemViewer(
                                        response.UndoResponse.Item1.SamstemmingItem, rfStatusInformationProvider, caveTooltipDecorator, clock, codingSystems, draftChainTextProvider, false, hasPatientDischarge), false, null);
                            }

                            currentRow.RefreshLine();
                        }
                    });
            }
        }

        /// <summary>
        /// Undoes a draft on the local item, or, with no usable local item, an external draft
        /// recall. A null response or Item1 leaves the row unchanged.
        /// </summary>
        private void UndoDraft(SamstemmingUndoInfo undoInfo, bool hasPatientDischarge)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.LocalIsEmpty && currentRow.Local.Item.InternalId.HasValue)
            {
                var undoItemId = currentRow.Local.Item.InternalId.Value;

                this.undoer.Undo(
                    undoItemId,
                       patientId, true, true, undoInfo, false, hasPatientDischarge,
                    response =>
                    {
                        // When both sides exist and either is a draft recall, recall is enabled
                        // again on the external item. The local side is then rebuilt with
                        // isLocalRecall true, so it is added back even if it is not InVib.
                        if (response?.UndoResponse?.Item1 != null && !currentRow.LocalIsEmpty
                            && !currentRow.ExternalIsEmpty && (currentRow.Local.IsDraftRecall || currentRow.External.IsDraftRecall))
                        {
                            currentRow.External.Item.CanRecall = true;
                            ReplaceLocalItem(currentRow, response.UndoResponse.Item1.SamstemmingItem, SamstemmingRowViewer.RowState.Unchanged,
                                isLocalRecall: true, hasPatientDischarge: hasPatientDischarge);
                        }
                        else if (response?.UndoResponse?.Item1 != null)
                        {
                            ReplaceLocalItem(currentRow, response.UndoResponse.Item1.SamstemmingItem, SamstemmingRowViewer.RowState.Unchanged,
                                isLocalRecall: false, hasPatientDischarge: hasPatientDischarge);
                        }
                    });
            }
            else if (!currentRow.ExternalIsEmpty && currentRow.External.IsDraftRecall)
            {
                //Handles the case where the user has accepted an external item
                HandleUndoExternalDraftRecall(patientId, currentRow, hasPatientDischarge);
            }
        }

        /// <summary>
        /// Chooses among four ways to undo an added local item. The first two apply only with a
        /// patient discharge and an AddedUpdatedResept row, and they undo locally without an undo
        /// call. The third makes a direct call for items with an undoable parent. The fourth uses
        /// the undoer. After any of them, the external item's resept id and recalled entry are
        /// dropped from the session lists.
        /// </summary>
        private void UndoAdd(SamstemmingUndoInfo undoInfo, bool hasPatientDischarge)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.LocalIsEmpty && currentRow.Local.Item.InternalId.HasValue)
            {
                // With no external side, only the row state is reset; the local item stays.
                if (hasPatientDischarge && currentRow.State == SamstemmingRowViewer.RowState.AddedUpdatedResept && currentRow.ExternalIsEmpty)
                {
                    currentRow.State = SamstemmingRowViewer.RowState.Unchanged;
                    currentRow.RefreshLine();
                }
                else if (hasPatientDischarge && currentRow.State == SamstemmingRowViewer.RowState.AddedUpdatedResept && !currentRow.ExternalIsEmpty)
                {
                    // The InVib flag can only be cleared through a persisted id, so an external
                    // item without one raises an exception before the row is touched.
                    if (!currentRow.External.Item.InternalId.HasValue)
                    {
                        throw new ArgumentException("External prescription is not persisted (internal id not loaded)");
                    }

                    currentRow.RemoveLocal();
                    vibService.UpdateInVibFlag(currentRow.External.Item.InternalId.Value, false);
                    currentRow.State = SamstemmingRowViewer.RowState.Unchanged;
                    currentRow.RefreshLine();
                }
                else if (currentRow.Local.Item.UndoableParentVibItemId.HasValue && currentRow.Local.Item.UndoableParentVibItemId.Value != Guid.Empty)
                {
                    // This call returns its result directly. A null result means the treatment
                    // could not be undone and raises an exception, so the list cleanup below is
                    // skipped.
                    var undoItemId = currentRow.Local.Item.InternalId.Value;

                    var response =
                        this.vibService.UndoPreviouslyCreatedTreatmentInSamstemming(
                            undoItemId,
                            currentRow.Local.Item.UndoableParentVibItemId.Value);

                    if (response != null)
                    {
                        UndoLine(currentRow);
                    }
                    else
                    {
                        throw new ArgumentException("Cannot undo add.");
                    }
                }
                else
                {
                    var undoItemId = currentRow.Local.Item.InternalId.Value;

                    this.undoer.Undo(
                       undoItemId,
                        patientId, true, true, undoInfo, false, hasPatientDischarge,
                        response =>
                        {
                            if (response?.UndoResponse != null)
                            {
                                UndoLine(currentRow);
                            }
                        });
                }

                // This runs right after the branch, without waiting for the undoer's callback, so
                // the lists change whether or not that undo later succeeds.
                if (!currentRow.ExternalIsEmpty)
                {
                    if (!string.IsNullOrWhiteSpace(currentRow.External.Item.ReseptId))
                    {
                        undoInfo.ReseptIdsToRemove?.Remove(currentRow.External.Item.ReseptId);
                    }

                    undoInfo.ItemsRecalledInThisSession?.Remove(currentRow.External.Item);
                }
            }
        }

        /// <summary>
        /// Cancels a pending recall of the external item by its resept id, with confirmation on,
        /// and uses the result directly. With no resept id an exception is raised. If the row has
        /// no saved snapshot yet and the external item is M5Pending or M5Failed, a snapshot is
        /// built so that UndoLine can put the row back.
        /// </summary>
        private void UndoRecall(SamstemmingUndoInfo undoInfo)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.ExternalIsEmpty && currentRow.External.Item.ExternalVibItem != null)
            {
                VibItemUndoResponse response;

                if (!string.IsNullOrWhiteSpace(currentRow.External.Item.ReseptId))
                {
                    response = undoer.UndoPendingRecallByMessageId(patientId, currentRow.External.Item.ReseptId, true);
                }
                else
                {
                    throw new ArgumentException("Cannot undo pending recall.");
                }

                if (response != null)
                {
                    undoInfo.ItemsRecalledInThisSession?.Remove(currentRow.External.Item);

                    if (currentRow.CurrentUndo?.RowBeforeChanges == null && (currentRow.External.CurrentVibItemState == VibItemStates.M5Pending || 
                        currentRow.External.CurrentVibItemState == VibItemStates.M5Failed))
                    {
                        // The snapshot starts as a clone of the current row and is then changed to
                        // show the external item as it was before the recall.
                        var rowBeforeChanges = currentRow.Clone();
                        // for ikke-delete recall draft så er external item i UI en draft og må response resulterer i en draft
                        if (currentRow.External.IsDraftRecall)
                        {
                            rowBeforeChanges.External = new SamstemmingItemViewer(response.SamstemmingItem, rfStatusInformationProvider, caveTooltipDecorator, clock, codingSystems,
                                draftChainTextProvider,
                                false,
                                false);
                        }
                        else
                        {
                            // A plain recall snapshot shows the item back in InRf and recallable,
                            // on both the item and its viewer.
                            rowBeforeChanges.External.Item.CurrentVibItemState = VibItemStates.InRf;
                            rowBeforeChanges.External.Item.CanRecall = true;
                            rowBeforeChanges.External.SetItemState(VibItemStates.InRf);
                        }

                        rowBeforeChanges.State = SamstemmingRowViewer.RowState.Unchanged;

                        currentRow.CurrentUndo.RowBeforeChanges = rowBeforeChanges;
                    }

                    UndoLine(currentRow);
                }
            }
        }

        /// <summary>
        /// Public entry for cancelling the recall of one item viewer rather than a whole row. The
        /// user confirmation is passed through as given. The viewer is reset to InRf, recallable
        /// and not undoable only when the response carries an item or reports it removed. Otherwise
        /// it is left as it was.
        /// </summary>
        public void UndoSingleItemRecall(SamstemmingItemViewer item, IList<SamstemmingItem> itemsRecalledInThisSession, bool confirmWithUser = true)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;

            if (item?.Item?.ExternalVibItem != null)
            {
                VibItemUndoResponse response;

                if (!string.IsNullOrWhiteSpace(item.Item.ReseptId))
                {
                    response = undoer.UndoPendingRecallByMessageId(patientId, item.Item.ReseptId, confirmWithUser);
                }
                else
                {
                    // An item without a resept id cannot be matched to its pending recall message,
                    // so an exception is raised.
                    throw new ArgumentException("Cannot undo pending recall.");
                }

                if (response != null && (response.Item != null || response.WasItemRemoved))
                {
                    itemsRecalledInThisSession.Remove(item.Item);
                    item.SetItemState(VibItemStates.InRf);
                    item.CanRecall = true;
                    item.CanUndoRecall = false;
                }
            }
        }

        /// <summary>
        /// Undoes a stop without a dialog. The callback restores the row whatever the response
        /// holds. The list edits after the undo call run whatever the callback receives.
        /// </summary>
        private void UndoStop(SamstemmingUndoInfo undoInfo)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.LocalIsEmpty && currentRow.Local.Item.InternalId.HasValue)
            {
                var undoItemId = currentRow.Local.Item.InternalId.Value;

                this.undoer.Undo(
                    undoItemId,
                       patientId, false, true, undoInfo, false, false,
                    response =>
                    {
                        UndoLine(currentRow);
                    });

                if (!string.IsNullOrWhiteSpace(currentRow.Local.ReseptId))
                {
                    undoInfo.ReseptIdsToRemove.Remove(currentRow.Local.ReseptId);
                }

                if (!currentRow.ExternalIsEmpty && !string.IsNullOrWhiteSpace(currentRow.External.Item.ReseptId) && undoInfo.ItemsRecalledInThisSession != null)
                {
                    undoInfo.ItemsRecalledInThisSession.Remove(currentRow.External.Item);
                }
            }
        }

        /// <summary>
        /// Undoes an update of the local item with the caller's dialog choice. If the row before
        /// the update had a resept id queued in ReseptIdsToRemove, the id is taken off the list and
        /// the first recalled item with that resept id is removed. A second, silent undo is then
        /// run on the VibItemId the server returned, and the row is restored only after that second
        /// undo answers.
        /// </summary>
        private void UndoUpdate(SamstemmingUndoInfo undoInfo, bool showDialog)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;
            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.LocalIsEmpty && currentRow.Local.Item.InternalId.HasValue)
            {
                var undoItemId = currentRow.Local.Item.InternalId.Value;

                undoer.Undo(
                    undoItemId,
                       patientId, showDialog, true, undoInfo,false, false,
                    response =>
                    {
                        if (undoInfo.RowBeforeChanges?.Local != null && !string.IsNullOrWhiteSpace(undoInfo.RowBeforeChanges.Local.ReseptId)
                                                                     && undoInfo.ReseptIdsToRemove.Contains(undoInfo.RowBeforeChanges.Local.ReseptId))
                        {
                            // For example, with "R" queued and a non-empty returned id g, "R"
                            // leaves both lists, Undo(g) runs, and its callback restores the row.
                            // With an empty g the row is restored at once.
                            var calledUndoItemId = response.UndoResponse.Item1.Item.VibItemId;
                            undoInfo.ReseptIdsToRemove.Remove(undoInfo.RowBeforeChanges.Local.ReseptId);
                            var itemToDelete = undoInfo.ItemsRecalledInThisSession.FirstOrDefault(i => i.ReseptId == undoInfo.RowBeforeChanges.Local.ReseptId);
                            if (itemToDelete != null)
                            {
                                undoInfo.ItemsRecalledInThisSession.Remove(itemToDelete);
                            }

                            if (calledUndoItemId != Guid.Empty)
                            {
                                undoer.Undo(
                                   calledUndoItemId,
                                       patientId, false, true, undoInfo, false, false,
                                    response2 => UndoLine(currentRow));
                                
                            }
                            else
                            {
                                UndoLine(currentRow);
                            }
                        }
                        else
                        {
                            UndoLine(currentRow);
                        }
                    });
            }
        }

        /// <summary>
        /// Undoes a link by undoing the head of the link chain without a dialog. A missing link
        /// info or an empty head id means nothing is done. The callback brings back the row that
        /// linking had removed, then restores the current row and the treatment's earlier external
        /// id.
        /// </summary>
        private void UndoLink(SamstemmingUndoInfo undoInfo)
        {
            var patientId = this.navigator.CurrentContext.Patient.Id;

            if (undoInfo.UndoLinkInfo != null && undoInfo.UndoLinkInfo.LinkHeadOfTheChainId != Guid.Empty)
            {
                undoer.Undo(undoInfo.UndoLinkInfo.LinkHeadOfTheChainId, patientId,
                    false, true, undoInfo, false, false, response =>
                    {
                        // Bringing back the removed row needs both that row and an UpdateRow
                        // callback; without them only the steps from the RowBeforeChanges check
                        // down still run.
                        if (undoInfo.UndoLinkInfo != null && undoInfo.UpdateRow != null && undoInfo.UndoLinkInfo.RemovedRowAfterLinking != null)
                        {
                            if (!string.IsNullOrWhiteSpace(undoInfo.UndoLinkInfo.RecalledReseptId))
                            {
                                // Every recalled entry with the recalled resept id is removed, not
                                // just the first. They are collected into a list first so that the
                                // removal does not change the sequence while it is being filtered.
                                var itemsToDelete = undoInfo.ItemsRecalledInThisSession
                                    .Where(x => !string.IsNullOrWhiteSpace(x.ReseptId) && x.ReseptId == undoInfo.UndoLinkInfo.RecalledReseptId)
                                    .ToList();
                                itemsToDelete.ForEach(x => undoInfo.ItemsRecalledInThisSession.Remove(x));
                            }

                            if (!string.IsNullOrWhiteSpace(undoInfo.UndoLinkInfo.RecalledMatchReseptId))
                            {
                                vibService.UndoPendingRecallByMessageId(patientId, undoInfo.UndoLinkInfo.RecalledMatchReseptId);
                            }

                            if (undoInfo.UndoLinkInfo.RemovedRowAfterLinking.External?.Item != null)
                            {
                                //Need to update the row as well
                                if (undoInfo.UndoLinkInfo.RemovedRowVibItemState != null)
                                {
                                    // The saved state is written to both the viewer and its item
                                    // so that they match.
                                    undoInfo.UndoLinkInfo.RemovedRowAfterLinking.External.SetItemState(undoInfo.UndoLinkInfo.RemovedRowVibItemState);
                                    undoInfo.UndoLinkInfo.RemovedRowAfterLinking.External.Item.CurrentVibItemState = undoInfo.UndoLinkInfo.RemovedRowVibItemState;
                                }

                                undoInfo.UndoLinkInfo.RemovedRowAfterLinking.External.IsDiscarded = false;
                                undoInfo.UndoLinkInfo.RemovedRowAfterLinking.External.Item.Deleted = false;
                            }

                            // A null second argument hands the restored row to UpdateRow without a
                            // target row.
                            undoInfo.UpdateRow.Invoke(undoInfo.UndoLinkInfo.RemovedRowAfterLinking, null);
                        }

                        if (undoInfo.RowBeforeChanges?.External?.Item != null)
                        {
                            undoInfo.RowBeforeChanges.External.IsDiscarded = false;
                            undoInfo.RowBeforeChanges.External.Item.Deleted = false;
                        }

                        UndoLine(undoInfo.CurrentRow);

                        // UpdatedExternalId is passed as it is, so it may be null when only the
                        // treatment id was recorded.
                        if (undoInfo.UndoLinkInfo.UpdatedTreatmentId.HasValue)
                        {
                            this.vibService.UpdateTreatmentExternalId(
                                undoInfo.UndoLinkInfo.UpdatedTreatmentId.Value, 
                                undoInfo.UndoLinkInfo.UpdatedExternalId);
                        }
                    });

                // This runs right after the undo call, whatever the callback receives.
                undoInfo.ReseptIdsToRemove?.Remove(undoInfo.UndoLinkInfo.ExternalReseptId);
            }
        }

        /// <summary>
        /// Undoes a rejected create request. A null row raises an exception, and so does an empty
        /// local side. A pending or failed M5 external item with an id is undone first. Otherwise,
        /// a row flagged RejectedCreateResept has its local item undone. Otherwise the saved row is
        /// restored with no server call. Each undo here runs without a dialog and restores the row
        /// whatever the response holds.
        /// </summary>
        private void UndoRejectCreateResept(SamstemmingUndoInfo undoInfo)
        {
            if (undoInfo?.CurrentRow == null)
            {
                throw new ArgumentNullException(nameof(undoInfo));
            }

            if (undoInfo.CurrentRow.LocalIsEmpty)
            {
                throw new ArgumentNullException(nameof(undoInfo.CurrentRow.Local));
            }

            var patientId = this.navigator.CurrentContext.Patient.Id;

            var currentRow = undoInfo.CurrentRow;

            if (!currentRow.ExternalIsEmpty && currentRow.External.Item.InternalId.HasValue
                && (currentRow.External.CurrentVibItemState == VibItemStates.M5Pending || currentRow.External.CurrentVibItemState == VibItemStates.M5Failed))
            {
                var undoItemId = currentRow.External.Item.InternalId.Value;

                this.undoer.Undo(
                    undoItemId,
                       patientId, false, true, undoInfo, false, false,
                    response =>
                    {
                        UndoLine(undoInfo.CurrentRow);
                    });
            }
            else if (currentRow.State.HasFlag(SamstemmingRowViewer.RowState.RejectedCreateResept))
            {
                var undoItemId = currentRow.Local.Item.InternalId.Value;

                this.undoer.Undo(
                    undoItemId,
                       patientId, false, true, undoInfo, false, false,
                    response =>
                    {
                        UndoLine(undoInfo.CurrentRow);
                    });
            }
            else
            {
                UndoLine(undoInfo.CurrentRow);
            }
        }
    }
}
