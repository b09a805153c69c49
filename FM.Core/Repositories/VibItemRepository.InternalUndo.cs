/*
 * Reverts a prescription item to an earlier stored version. The target version is reactivated, and
 * every newer version row is deleted together with its answers, sorted strengths, Fest conditions,
 * anticoagulant row and any documents no longer referenced. Before the general path runs, two
 * early cases are handled. Items deleted or discarded for EmptyLib or Discarded are restored by
 * clearing their deletion fields. An imported item that has a re-imported deleted renewal is
 * removed. The method then picks the version to restore and the rows to delete according to the
 * mode: checkpoint rollback, draft recall, proposed to seponate, imported drafts, or the single
 * newest undoable version. Some states remove the item instead and may continue undoing the item
 * that Remove returns. Linked items and earlier items are undone by recursive calls that all share
 * the ref undoTargetIds list.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Utilities;
using PrescriptionQuestion = FM.Common.ClientServerApi.PrescriptionQuestion;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Returns the item as it stands after the undo, or null when nothing qualifies for undo.
        /// undoTargetIds is passed by ref through every recursive call, so each nested undo of a
        /// linked item appends to the same list. A null rollbackToCheckpoint means the mode is
        /// derived from the item's multidose state, while true or false overrides that. isRejecting
        /// lets active versions with CanUndo false be undone and removes the 24-hour limit.
        /// </summary>
        private VibItem InternalUndo(Guid vibItemId, ref List<Guid?> undoTargetIds, bool? rollbackToCheckpoint = null, bool isRejecting = false)
        {
            // Stays null unless the first-version checkpoint case or the imported-item checks
            // below set it to true. It is read only when building the checkpoint flag for the
            // recursive undo of the item that Remove returns.
            bool? draftRecallUndo = null;
            // Read at the end of the method: an approved item whose restored version is Draft can
            // trigger an undo of its previous item.
            bool isApprovedLibVibItem;
            bool isDeletedOrDiscardedVibItem;

            // All entity queries share this one context. Changes to rows fetched through it are
            // written by its SubmitChanges calls, and queued deletions stay pending until the next
            // submit.
            using (FmDataContext context = dataContextProvider.GetNewDataContext())
            {
                // Every branch below is decided from this loaded item's state, draft state, type,
                // multidose status and authoring info.
                var libVibItem = LoadVibItemById(vibItemId, false, true, false);
                var authoringInfo = libVibItem.AuthoringInfo;
                // Approval counts only when ApprovedBy is set and the state is M1Pending, M1Failed
                // or NotInRf. For example, an approved Draft item gives false here.
                isApprovedLibVibItem = authoringInfo != null && authoringInfo.ApprovedBy.HasValue &&
                                       (libVibItem.CurrentState == VibItemStates.M1Pending ||
                                        libVibItem.CurrentState == VibItemStates.M1Failed ||
                                        libVibItem.CurrentState == VibItemStates.NotInRf);

                // The restore-only path applies when all three tests hold: the item is not in
                // M5Pending or M5Failed, it is flagged deleted or discarded, and its deletion
                // reason is EmptyLib or Discarded. The comparisons use the code values (.V) rather
                // than the wrapper objects.
                isDeletedOrDiscardedVibItem = libVibItem.CurrentState.V != VibItemStates.M5Pending.V &&
                                              libVibItem.CurrentState.V != VibItemStates.M5Failed.V &&
                                              (libVibItem.IsDeleted || libVibItem.IsDiscarded) &&
                                              (libVibItem.DeletionInfo?.DeletedForReason ==
                                               Common.DataModel.CodingSystems.VibItemDeletionReasonExtension.EmptyLib.V ||
                                               libVibItem.DeletionInfo?.DeletedForReason ==
                                               Common.DataModel.CodingSystems.VibItemDeletionReasonExtension.Discarded.V);

                if (isDeletedOrDiscardedVibItem)
                {
                    // Pairs each prescription row with each of its versions and takes the pair
                    // whose prescription has this id and whose version is active.
                    var prescriptionVibItem =
                        context.PrescriptionEntities.SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new {p, v})
                            .FirstOrDefault(h => h.p.Id == vibItemId && h.v.IsActive);
                    // With no active version this branch is skipped, and the deleted item goes
                    // through the normal version undo below.
                    if (prescriptionVibItem != null)
                    {
                        // Only an EmptyLib deletion puts the version back in the Vib. A Discarded
                        // item just has its deletion and discard fields cleared.
                        if (prescriptionVibItem.p.DeletedForReason ==
                            Common.DataModel.CodingSystems.VibItemDeletionReasonExtension.EmptyLib.V)
                        {
                            prescriptionVibItem.v.InVib = true;
                        }

                        // Every deletion and discard field is reset to null, not false, which
                        // leaves the row in the same state as one that was never deleted.
                        prescriptionVibItem.p.DeletedTime = null;
                        prescriptionVibItem.p.IsDeleted = null;
                        prescriptionVibItem.p.DeletedBy = null;
                        prescriptionVibItem.p.IsDiscarded = null;
                        prescriptionVibItem.p.DiscardComment = null;
                        prescriptionVibItem.p.DeletedForReason = null;
                        context.SubmitChanges();

                        // Reloaded after the submit so the returned item reflects the restored
                        // row. No version rows are deleted on this path.
                        var restoredItem = LoadVibItemById(vibItemId, false, false, false);

                        return restoredItem;
                    }
                }

                //Here we need create new prescription from RF instead of old which was "Deleted for empty lib"
                if (!isDeletedOrDiscardedVibItem && libVibItem.PrescriptionType.V == PrescriptionType.ImportedPrescription.V)
                {
                    // The query looks for an EmptyLibAndReImported deletion, which the test below
                    // also needs for the branch to run.
                    var deletedRenewal = context.PrescriptionEntities.Where(p => p.ReseptRfId == libVibItem.RfId && libVibItem.Id != p.Id &&
                                                                                 p.IsDeleted.GetValueOrDefault(false) && p.DeletedForReason == Common.DataModel.CodingSystems.VibItemDeletionReasonExtension.EmptyLibAndReImported.V).FirstOrDefault();

                    // The current imported item is removed, and the older renewal's reason is
                    // moved from EmptyLibAndReImported to EmptyLib. After that, the renewal
                    // matches the EmptyLib restore test above if it is undone itself. Processing
                    // of the current item continues afterwards.
                    if (deletedRenewal != null && deletedRenewal.IsDeleted.GetValueOrDefault(false) && deletedRenewal.DeletedForReason == Common.DataModel.CodingSystems.VibItemDeletionReasonExtension.EmptyLibAndReImported.V)
                    {
                        Remove(libVibItem, true, true);
                        deletedRenewal.DeletedForReason = Common.DataModel.CodingSystems.VibItemDeletionReasonExtension.EmptyLib.V;
                        context.SubmitChanges();
                    }
                }

                // When the caller gives no value, checkpoint mode applies to multidose items with
                // status Handled or Question that are neither proposed to seponate nor a draft
                // recall.
                var isCheckpointRollback = rollbackToCheckpoint ?? (libVibItem != null && libVibItem.MultidoseStatus != null &&
                                             (libVibItem.MultidoseStatus ==
                                              Common.DataModel.MultidoseProposedLibStatus.Handled ||
                                              libVibItem.MultidoseStatus ==
                                              Common.DataModel.MultidoseProposedLibStatus.Question) &&
                                             (!libVibItem.PrescriptionProperties.IsProposedToSeponate &&
                                              !libVibItem.PrescriptionProperties.IsDraftRecall));

                // Normal mode takes the newest inactive version. Checkpoint mode also requires
                // UndoCheckpoint to be true. Example: with t1 inactive with a checkpoint, t2
                // inactive and t3 active, normal mode picks t2 and checkpoint mode picks t1.
                var previousVersion = !isCheckpointRollback
                    ? context.PrescriptionVersionEntities.Where(
                            entity => entity.PrescriptionId == vibItemId && !entity.IsActive)
                        .OrderByDescending(entity => entity.Created).FirstOrDefault()
                    : context.PrescriptionVersionEntities.Where(entity =>
                            entity.PrescriptionId == vibItemId && !entity.IsActive &&
                            entity.UndoCheckpoint.GetValueOrDefault(false))
                        .OrderByDescending(entity => entity.Created).FirstOrDefault();

                // Holds the rows to delete. previousVersion is the row that is reactivated
                // afterwards.
                List<PrescriptionVersionEntity> versions;

                // Checkpoint mode, but no inactive version carries a checkpoint.
                if (previousVersion == null && isCheckpointRollback) // first version
                {
                    draftRecallUndo = true; //otherwise it will be false

                    // If no state-change version is found below, this list keeps every row,
                    // including the active one, and previousVersion stays null. That leads later
                    // either to the versions[1] restore or to the Remove path.
                    versions = context.PrescriptionVersionEntities.Where(entity =>
                            entity.PrescriptionId == vibItemId).OrderByDescending(entity => entity.Created)
                        .ToList();
                    // Looks for the newest inactive version whose multidose status is set and is
                    // not Handled. This query orders by CreateTime, while the other queries order
                    // by Created.
                    var lastStateChangeVersion = versions.OrderByDescending(x => x.CreateTime).FirstOrDefault(x =>
                        x.MultidoseStatus != null &&
                        x.MultidoseStatus != Common.DataModel.MultidoseProposedLibStatus.Handled.V && !x.IsActive);

                    if (lastStateChangeVersion != null)
                    {
                        previousVersion = lastStateChangeVersion;
                        // Every row created after the chosen state-change version is deleted.
                        // Example: with the chosen row at t2 and rows at t3 and t4, both t3 and t4
                        // go.
                        versions = context.PrescriptionVersionEntities
                            .Where(entity => entity.PrescriptionId == vibItemId &&
                                             (previousVersion != null
                                                 ? (entity.Created > previousVersion.Created)
                                                 : (entity.IsActive)))
                            .OrderByDescending(entity => entity.Created).ToList();

                        // No newer rows means there is nothing to roll back.
                        if (versions.Count == 0)
                        {
                            return null;
                        }
                    }
                }
                else if (previousVersion == null || !isCheckpointRollback)
                {
                    // Reached only outside checkpoint mode. Checkpoint mode without a checkpoint
                    // was handled above, and checkpoint mode with one goes to the final else. The
                    // branches below fill this list and may move previousVersion.
                    versions = new List<PrescriptionVersionEntity>(); //versions which will be deleted

                    // Draft-recall undo runs only when the previous version and the item are both
                    // draft recalls and the last editor is the same. Walking newest first, the
                    // consecutive draft-recall rows are collected for deletion, and the first
                    // other row becomes previousVersion. Example: v5 and v4 are draft recall and
                    // v3 is not, so v5 and v4 are deleted and v3 is reactivated.
                    if (previousVersion?.IsDraftRecall != null && previousVersion.IsDraftRecall.Value &&
                        libVibItem?.PrescriptionProperties != null && libVibItem.PrescriptionProperties.IsDraftRecall &&
                        libVibItem.AuthoringInfo != null &&
                        libVibItem.AuthoringInfo.LastEditedBy.Equals(previousVersion.LastEditedBy))
                    {
                        previousVersion = null;

                        foreach (var v in context.PrescriptionVersionEntities.Where(v => v.PrescriptionId == vibItemId)
                            .OrderByDescending(x => x.Created))
                        {
                            if (v.IsDraftRecall != null && v.IsDraftRecall.Value)
                            {
                                versions.Add(v);
                                continue;
                            }

                            previousVersion = v; //this is prev version we are going to set
                            break;
                        }
                    }
                    else if (previousVersion?.IsProposedToSeponate != null && previousVersion.IsProposedToSeponate.Value
                                                                           && libVibItem?.CurrentDraftState ==
                                                                           DraftStates.DiscontinuedBySystem)
                    {
                        // Proposed to seponate with the current draft state DiscontinuedBySystem:
                        // the newest run of DiscontinuedBySystem rows is collected. The oldest row
                        // in that run is taken out of the list and reactivated. Example: v5, v4
                        // and v3 are DiscontinuedBySystem and v2 is not, so v5 and v4 are deleted
                        // and v3 becomes active.
                        foreach (var v in context.PrescriptionVersionEntities.Where(v => v.PrescriptionId == vibItemId)
                            .OrderByDescending(x => x.Created))
                        {
                            if (v.CurrentDraftState == null || v.CurrentDraftState != (short)DraftStates.DiscontinuedBySystem)
                            {
                                break;
                            }

                            versions.Add(v);
                        }

                        previousVersion = versions.Last();
                        versions.Remove(previousVersion);
                    }
                    else if (libVibItem != null &&
                             libVibItem.PrescriptionType.V == PrescriptionType.ImportedPrescription.V)
                    {
                        // Imported items take this special path only when both the item and the
                        // previous version are import drafts, or both are in draft state Updated.
                        if (((VibItemDraftStates.IsImportDraft(libVibItem.CurrentDraftState) &&
                              previousVersion?.CurrentDraftState != null &&
                              VibItemDraftStates.IsImportDraft(previousVersion.CurrentDraftState.Value))) ||
                            (libVibItem.CurrentDraftState == DraftStates.Updated &&
                             previousVersion?.CurrentDraftState != null &&
                             (previousVersion.CurrentDraftState.Value == (short) DraftStates.Updated)))
                        {
                            // Walking oldest first over imported-type rows only, the first Draft
                            // row is restored, and every imported row after it is deleted,
                            // whatever its IsActive value. Example: v1 Draft, then v2 and v3, so
                            // v1 is restored and v2 and v3 are deleted.
                            var checkIfPreviousItemFound = false;
                            foreach (var v in context.PrescriptionVersionEntities
                                .Where(v => v.PrescriptionId == vibItemId).OrderBy(x => x.Created))
                            {
                                if (v.PrescriptionType == PrescriptionType.ImportedPrescription.V)
                                {
                                    if (!checkIfPreviousItemFound && v.CurrentState == VibItemStates.Draft.V)
                                    {
                                        previousVersion = v; //Last draft state in list of previous states
                                        checkIfPreviousItemFound = true;
                                    }
                                    else if (checkIfPreviousItemFound)
                                        versions.Add(v);
                                }
                            }
                        }
                        else
                        {
                            // Otherwise only the active version is deleted, and only if it allows
                            // undo or the call is a rejection. previousVersion stays the newest
                            // inactive row.
                            versions = context.PrescriptionVersionEntities
                                .Where(entity => entity.PrescriptionId == vibItemId && entity.IsActive &&
                                                 (entity.CanUndo || isRejecting))
                                .OrderByDescending(entity => entity.Created).ToList();
                        }
                    }
                    else
                    {
                        // Same single-active-version rule for items that are not imported
                        // prescriptions.
                        versions = context.PrescriptionVersionEntities
                            .Where(entity => entity.PrescriptionId == vibItemId && entity.IsActive &&
                                             (entity.CanUndo || isRejecting))
                            .OrderByDescending(entity => entity.Created).ToList();
                    }

                    // Only the newest row to be deleted is checked against the time rule below.
                    var versionToDelete = versions.FirstOrDefault();

                    // Undo is allowed for a rejection, a Draft row, a row proposed to seponate, a
                    // row created at most 24 hours before clock.Now, or a state that permits later
                    // undo. Example: a row created at 10:00 passes until 10:00 the next day; after
                    // that only the other tests can pass. An empty list returns null.
                    if (versionToDelete != null && versions.Count != 0 && (isRejecting || versionToDelete.CurrentState == VibItemStates.Draft.V
                        || versionToDelete.IsProposedToSeponate.GetValueOrDefault(false)
                        || versionToDelete.Created + TimeSpan.FromHours(24) >= clock.Now
                        || VibItemStates.CanBeUndoneAfter24Hours(VibItemStates.FromValue(versionToDelete.CurrentState))))
                    {
                    }
                    else
                    {
                        return null;
                    }

                }
                else
                {
                    // Checkpoint mode with a checkpoint row: every row created after it is
                    // deleted. Example: with the checkpoint at t1 and rows at t2 and t3, both go
                    // and t1 is reactivated.
                    versions =
                        context.PrescriptionVersionEntities.Where(entity =>
                                entity.PrescriptionId == vibItemId &&
                                (previousVersion != null
                                    ? (entity.Created > previousVersion.Created)
                                    : (entity.IsActive)))
                            .OrderByDescending(entity => entity.Created).ToList();

                    // Nothing was created after the checkpoint, so there is nothing to undo.
                    if (versions.Count == 0)
                    {
                        return null;
                    }
                }

                // Runs after whichever branch above. When both the item and the previous version
                // are proposed to seponate by the same editor, the newest consecutive proposed
                // rows are added to the deletions, and the first other row becomes
                // previousVersion.
                if (previousVersion?.IsProposedToSeponate != null && previousVersion.IsProposedToSeponate.Value &&
                    libVibItem?.PrescriptionProperties != null && libVibItem.PrescriptionProperties.IsProposedToSeponate &&
                    libVibItem.AuthoringInfo != null &&
                    libVibItem.AuthoringInfo.LastEditedBy.Equals(previousVersion.LastEditedBy))
                {
                    foreach (var v in context.PrescriptionVersionEntities.Where(v => v.PrescriptionId == vibItemId)
                        .OrderByDescending(x => x.Created))
                    {
                        if (v != null && v.IsProposedToSeponate != null && v.IsProposedToSeponate.Value)
                        {
                            versions.Add(v);
                            continue;
                        }

                        previousVersion = v; //this is prev version we are going to set
                        break;
                    }
                }

                // Set when the versions[1] restore below is used. That keeps the Remove path that
                // follows from running.
                var proposedVersionRestored = false;

                // Checkpoint mode with no row to restore yet, at least two rows, and the item
                // either Draft or proposed to seponate.
                if (libVibItem != null && previousVersion == null && versions.Count > 1 && isCheckpointRollback &&
                    (libVibItem.CurrentState == VibItemStates.Draft ||
                     (libVibItem.PrescriptionProperties != null &&
                      libVibItem.PrescriptionProperties.IsProposedToSeponate)))
                {
                    // Not a draft recall, so the second-newest row is restored and everything
                    // newer is deleted. Example: [v3 active draft, v2, v1] reactivates v2 and
                    // deletes v3.
                    if (libVibItem.PrescriptionProperties == null || !libVibItem.PrescriptionProperties.IsDraftRecall)
                    {
                        //This means it is proposed med for seponate so we need to delete draft version from DB and take propose version and set version id to active
                        previousVersion = versions[1];
                        versions = context.PrescriptionVersionEntities
                            .Where(entity => entity.PrescriptionId == vibItemId && (previousVersion != null
                                ? (entity.Created > previousVersion.Created)
                                : (entity.IsActive)))
                            .OrderByDescending(entity => entity.Created).ToList();
                        proposedVersionRestored = true;
                    }
                }

                if (libVibItem != null && !proposedVersionRestored)
                {
                    // The item is removed instead of reverted in three cases. The first is when
                    // there is no row to restore. The second is when the row to restore is not
                    // Draft while the item is M1Pending or has an M1 Rf error. The third is a
                    // discontinued RegistrationOnly item going back to NotInRf where
                    // PaperOrNoReseptId is false for its multidose type.
                    if (previousVersion == null || (
                            (previousVersion.CurrentState != VibItemStates.Draft.V) &&
                            (libVibItem.CurrentState == VibItemStates.M1Pending ||
                             libVibItem.ErrorInfo.M1RfError != null)
                            || (previousVersion.CurrentState == VibItemStates.NotInRf.V &&
                                libVibItem.CurrentDraftState == DraftStates.Discontinued &&
                                libVibItem.PrescriptionType == PrescriptionType.RegistrationOnly &&
                                !Common.DataModel.CodingSystems.VibItemTypeM25.PaperOrNoReseptId(
                                    libVibItem.MultidosePrescriptionType)))) //draft before delete
                    {
                        // Each row that would have been deleted is reported to the patient
                        // repository before the removal.
                        if (libVibItem.IsLib && !libVibItem.IsVaccine)
                        {
                            foreach (var ver in versions)
                            {
                                patientRepository.SetPatientLibUpdated(libVibItem.PatientId, ver.Id, true);
                            }
                        }

                        VibItem returnItem;
                        // True when the status is Handled and a previous item id is set. The
                        // second argument to Remove is then false.
                        bool isNonHandledMultidose = libVibItem.MultidoseStatus == Common.DataModel.MultidoseProposedLibStatus.Handled && libVibItem.PreviousVibItemId != Guid.Empty;
                        returnItem = Remove(libVibItem, !isNonHandledMultidose, false); //Latest state undone, no further proccess (linked prescription handling etc.) will happen
                        // Handled items with no previous item lose their history group's answers
                        // through RemoveAnswers. Handled items with a restored row lose only
                        // answers timestamped at or after that row's creation.
                        if (libVibItem.MultidoseStatus == Common.DataModel.MultidoseProposedLibStatus.Handled && libVibItem.PreviousVibItemId == Guid.Empty)
                        {
                            RemoveAnswers(libVibItem.HistoryGroupId);
                        }
                        else if (libVibItem.MultidoseStatus == Common.DataModel.MultidoseProposedLibStatus.Handled && previousVersion != null)
                        {
                            foreach (var question in context.PrescriptionQuestionEntities.Where(x => x.TreatmentId == libVibItem.HistoryGroupId))
                            {
                                var items = context.PrescriptionAnswerEntities
                                    .Where(x =>
                                        x.QuestionId == question.Id && x.Timestamp >= previousVersion.Created);
                                context.PrescriptionAnswerEntities.DeleteAllOnSubmit(items);
                            }
                            context.SubmitChanges();
                        }

                        // Decides whether undo continues on the item Remove returned. It continues
                        // for import-to-renewal or link draft states. It also continues when the
                        // returned item is M5Pending or replaced by linking, or when it has a new
                        // head date and either a RegistrationOnly item replaced one of another
                        // type or the returned item is discharged.
                        var changeOrderStatusAndReplacedByNewHeadDate = VibItemDraftStates.IsImportToRenewal(libVibItem.CurrentDraftState)
                                                                        || VibItemDraftStates.IsLinkDraft(libVibItem.CurrentDraftState)
                                                                        || returnItem != null &&
                                                                        (returnItem.CurrentState == VibItemStates.M5Pending || returnItem.ReplacedByLinking ||
                                                                         returnItem.ReplacedByNewHeadDate.HasValue &&
                                                                         (libVibItem.PrescriptionType.V == PrescriptionType.RegistrationOnly.V &&
                                                                          returnItem.PrescriptionType.V !=
                                                                          PrescriptionType.RegistrationOnly.V ||
                                                                          returnItem.DischargeState ==
                                                                          DischargeState.Discharged));

                        // For a returned imported item not in RecalledRf, a non-null result from
                        // the structured dosing check, or Fest reporting that the item cannot be
                        // renewed, forces the undo to continue and sets draftRecallUndo. A
                        // RecalledRf item always stops here.
                        if (returnItem != null &&
                            returnItem.PrescriptionType == PrescriptionType.ImportedPrescription &&
                            returnItem.CurrentState != VibItemStates.RecalledRf)
                        {
                            if (structuredDosingDssnChecker.Check(returnItem, true) != null)
                            {
                                draftRecallUndo = changeOrderStatusAndReplacedByNewHeadDate = true;
                            }
                            else
                            {
                                LibItemInfo info =
                                    VibWrapper.WrapVib(new List<VibItem>() {returnItem}).First() as LibItemInfo;
                                if (info != null &&
                                    (info.CannotRenewReasonNotActiveInFest || info.CannotRenewReasonNotFoundInFest))
                                {
                                    draftRecallUndo = changeOrderStatusAndReplacedByNewHeadDate = true;
                                }
                            }
                        }
                        else if (returnItem != null &&
                                 returnItem.CurrentState == VibItemStates.RecalledRf)
                        {
                            changeOrderStatusAndReplacedByNewHeadDate = false;
                        }

                        // When the returned item is an anticoagulant without an AK journal in its
                        // current version, the flag is cleared on its treatment row.
                        if (returnItem != null && returnItem.IsAnticoagulant && !returnItem.CurrentVersionHasAkJournal)
                        {
                            var akTreatment = context.TreatmentEntities.FirstOrDefault(t =>
                                t.Id == returnItem.HistoryGroupId && t.IsAnticoagulant == true);
                            if (akTreatment != null)
                            {
                                akTreatment.IsAnticoagulant = false;
                                context.SubmitChanges();
                            }
                        }

                        // Null when Remove returned nothing; otherwise a fresh load, or a further
                        // undo of the returned item. In that nested call, checkpoint mode needs
                        // rejection, M5Pending and draftRecallUndo. Its isRejecting argument is
                        // true when the returned item has a new head date and the original item is
                        // RegistrationOnly.
                        var undoable = returnItem == null
                            ? null
                            : !changeOrderStatusAndReplacedByNewHeadDate
                                ? LoadVibItemById(returnItem.Id, false, false, false)
                                : InternalUndo(returnItem.Id, ref undoTargetIds,
                                    isRejecting && returnItem.CurrentState == VibItemStates.M5Pending &&
                                    draftRecallUndo.GetValueOrDefault(false),
                                    returnItem.ReplacedByNewHeadDate.HasValue &&
                                    libVibItem.PrescriptionType.V == PrescriptionType.RegistrationOnly.V);
                        return undoable;
                    }
                }

                var isPreviosVersionUndone = false;

                // An item carrying UndoableVibItemId also reverts that linked item, and it may
                // move a prescription onto a different treatment.
                if (libVibItem != null && libVibItem.UndoableVibItemId.HasValue)
                {
                    Guid undoableVibItemId = libVibItem.UndoableVibItemId.Value;
                    var undoableVibItemToCheck = LoadVibItemById(undoableVibItemId, false, false, false);
                    // A missing item leaves the flag false, and the null check below skips the
                    // link handling.
                    isPreviosVersionUndone = undoableVibItemToCheck?.ReplacedByLinking ?? false;

                    if (undoableVibItemToCheck != null)
                    {
                        // The prescription being undone records the linked item's previous item as
                        // its last item, or null when that id is Guid.Empty.
                        var triggerFirstDraftPrescriptionLink =
                            context.PrescriptionEntities.FirstOrDefault(entity => entity.Id == vibItemId);
                        if (triggerFirstDraftPrescriptionLink != null)
                        {
                            triggerFirstDraftPrescriptionLink.LastVibItemId =
                                undoableVibItemToCheck.PreviousVibItemId != Guid.Empty
                                    ? (Guid?) undoableVibItemToCheck.PreviousVibItemId
                                    : null;
                            context.SubmitChanges();
                        }

                        // The linked item is always undone in checkpoint mode. Its result id, null
                        // included, is appended to the shared list.
                        var undoableVibItem = InternalUndo(
                            libVibItem.UndoableVibItemId.Value, ref undoTargetIds, true);
                        undoTargetIds.Add(undoableVibItem?.Id);

                        if (undoableVibItem != null)
                        {
                            // Starts with a new sequential id as the treatment. When the link was
                            // a replacement, the code looks for a treatment with the same
                            // ExternalId and no prescriptions; if none is found, FirstOrDefault
                            // gives Guid.Empty and the helper receives that along with the new id.
                            // The current item, rather than the linked one, is then moved.
                            Guid historyGroupId = Common.Utilities.SequentialGuid.NewGuid();
                            var prescriptionId = undoableVibItem.Id;
                            if (isPreviosVersionUndone)
                            {
                                if (undoableVibItem.ExternalId.HasValue && undoableVibItem.ExternalId.Value != Guid.Empty)
                                {
                                    historyGroupId = Common.Utilities.GuidUtils.GetValueOrDefaultIfNullOrEmpty(
                                        context.TreatmentEntities.Where(t => t.ExternalId == undoableVibItem.ExternalId && t.PrescriptionEntities.Count == 0).Select(t => t.Id).FirstOrDefault(), historyGroupId);
                                }
                                prescriptionId = libVibItem.Id;
                            }

                            // The treatment row has to exist before the prescription's TreatmentId
                            // points at it.
                            CreateTreatmentIfNeeded(historyGroupId, undoableVibItem.PatientId, undoableVibItem.ExternalId);
                            context.PrescriptionEntities
                                .FirstOrDefault(entity => entity.Id == prescriptionId)
                                .TreatmentId = historyGroupId;
                            context.SubmitChanges();
                        }
                    }
                }

                //Enable status update when undoing nonhandled multidose
                var updatePatientStatus = libVibItem.CurrentState == VibItemStates.M5Pending || !libVibItem.IsHeadOfHistoryChain;

                // perform undo
                foreach (var entity in versions)
                {
                    if (libVibItem != null && libVibItem.IsLib && !libVibItem.IsVaccine)
                    {
                        // Once any call returns true, updatePatientStatus stays true for the rest
                        // of the loop.
                        var allowPatientStatusSet = patientRepository.SetPatientLibUpdated(libVibItem.PatientId, entity.Id,
                                true);
                        if (!updatePatientStatus)
                            updatePatientStatus = allowPatientStatusSet;
                    }

                    // Answers to this treatment's questions timestamped at or after the deleted
                    // row's creation are removed. Example: a row created at 12:00 keeps an 11:59
                    // answer and drops one at 12:00.
                    if (entity.PrescriptionEntity.TreatmentId != null)
                    {
                        foreach (var question in context.PrescriptionQuestionEntities.Where(x => x.TreatmentId == entity
                            .PrescriptionEntity.TreatmentId))
                        {
                            var items = context.PrescriptionAnswerEntities
                                .Where(x => x.QuestionId == question.Id && x.Timestamp >= entity.Created);
                            context.PrescriptionAnswerEntities.DeleteAllOnSubmit(items);
                        }
                    }

                    //remove sorted strength entries
                    context.PrescriptionSortedStrengthEntities.DeleteAllOnSubmit(entity.PrescriptionSortedStrengthEntities);
                    // Child rows owned by the version are queued for deletion together with it.
                    context.PrescriptionFestConditionEntities.DeleteAllOnSubmit(entity.PrescriptionFestConditionEntities);

                    //Remove document - This is dangerous!!!
                    if (previousVersion.M1DocumentId != entity.M1DocumentId)
                    {
                        // A document is deleted only when the row being restored does not
                        // reference the same id. The M5 comparison also skips rows with no M5
                        // document.
                        context.DocumentEntities.DeleteAllOnSubmit(
                            context.DocumentEntities.Where(x => x.Id == entity.M1DocumentId));
                    }

                    if (entity.M5DocumentId != null &&
                        previousVersion.M5DocumentId != entity.M5DocumentId)
                    {
                        context.DocumentEntities.DeleteAllOnSubmit(
                            context.DocumentEntities.Where(x => x.Id == entity.M5DocumentId));
                    }

                    // DXM-9812
                    if (entity.PrescriptionAnticoagulantEntity != null)
                    {
                        // The version's anticoagulant row is deleted with it.
                        context.PrescriptionAnticoagulantEntities.DeleteOnSubmit(entity.PrescriptionAnticoagulantEntity);
                    }

                    // Only queued here. The deletions, the reactivation and the undelete below are
                    // all written by the single SubmitChanges that follows.
                    context.PrescriptionVersionEntities.DeleteOnSubmit(entity);
                }

                //The entity we are going to activate
                previousVersion.IsActive = true;

                // Receives the shared context before the submit below is called.
                RemoveInboxNotificationsIfNoDraftPrescriptionsExists(libVibItem, context);

                // A restored version with multidose status New whose prescription is flagged
                // deleted has all of its deletion fields cleared.
                if (previousVersion.MultidoseStatus == Common.DataModel.MultidoseProposedLibStatus.New.V &&
                    previousVersion.PrescriptionEntity.IsDeleted.GetValueOrDefault(false)) // PIPP-3631
                {
                    previousVersion.PrescriptionEntity.IsDeleted = null;
                    previousVersion.PrescriptionEntity.DeletedBy = null;
                    previousVersion.PrescriptionEntity.DeletedForReason = null;
                    previousVersion.PrescriptionEntity.DeletedTime = null;
                }

                context.SubmitChanges();

                // Read after the submit. If no item has this prescription as its previous item
                // under the same treatment, the restored prescription becomes the head of its
                // history chain.
                Guid vibItemIdForSetNull = previousVersion.PrescriptionEntity.Id;
                Guid? treatmentIdForSetNull = previousVersion.PrescriptionEntity.TreatmentId;

                bool isLastNonHandledMultidoseVersion =
                    (LoadVibItemByPreviousVibItemId(vibItemIdForSetNull, treatmentIdForSetNull.Value)) == null;

                if (isLastNonHandledMultidoseVersion)
                {
                    SetHeadOfHistoryChain(previousVersion.PrescriptionId, true);
                }

                // Reloaded so the returned item reflects the deleted and reactivated rows.
                var returnItem1 = LoadVibItemById(previousVersion.PrescriptionId, false, false, true);


                // Reached when the item was neither M5Pending nor off the head, and no version
                // deletion returned true. The restored version is then reported as not updated.
                if (!updatePatientStatus)
                {
                    patientRepository.SetPatientLibUpdated(libVibItem.PatientId, returnItem1.PrescriptionProperties.PrescriptionVersionId, false);
                }

                // A restored item outside the Vib loses its lib comment, both in storage under the
                // current user and on the returned object.
                if (returnItem1 != null && !returnItem1.InVib && returnItem1.LibComment != null)
                {
                    libCommentRepository.Delete(returnItem1.LibComment.Id, userInformation.UserId);
                    returnItem1.LibComment = null;
                }

                // A restored M5Pending item with an unanswered ShouldBeIncludedInLib question is
                // undone once more, and that result is returned instead.
                if (returnItem1.CurrentState == VibItemStates.M5Pending && returnItem1.Questions != null)
                {
                    if (returnItem1.Questions.Any(x =>
                        x.Answer == null &&
                        x.Type == Common.DataModel.CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib))
                    {
                        return InternalUndo(returnItem1.Id, ref undoTargetIds);
                    }
                }

                // For an approved item that went back to Draft while its previous item has a
                // pending M5, and the configuration requires approval for draft prescriptions, the
                // previous item is undone too.
                if (isApprovedLibVibItem && returnItem1.CurrentState == VibItemStates.Draft //undo after Draft
                    && returnItem1.PreviousItemHasPendingM5 &&
                    serverConfiguration.DraftPrescriptionsRequireApproval)
                {
                    // The cascaded result is not returned. Only its entries in undoTargetIds and
                    // its database changes remain.
                    InternalUndo(returnItem1.PreviousVibItemId, ref undoTargetIds);
                }
                else if (returnItem1.DischargeState != DischargeState.None &&
                         returnItem1.DischargeState != DischargeState.ReadyForDischarge &&
                         returnItem1.PreviousVibItemId != Guid.Empty &&
                         GetVibItemCurrentState(returnItem1.PreviousVibItemId) == VibItemStates.M5Pending
                )
                {
                    // matched M3 or matched M1M3, or Dxm 9.x Set Prescription Item to Editable / Discharged
                    InternalUndo(returnItem1.PreviousVibItemId, ref undoTargetIds);
                }

                // The restored item is returned, even if a cascade above changed its previous
                // item.
                return returnItem1;
            }
        }

    }
}
