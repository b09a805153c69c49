/*
 * Links a local and a remote prescription item into one history chain and decides which of the two
 * stays head of that chain. Each public entry point loads both items, calls Undo on a discarded
 * remote item and, under stated conditions, on a local item deleted with the EmptyLib reason, then
 * branches. A delivery link hands the remote item's latest delivery to the local item's state
 * machine, while a normal link runs either a remote-as-master or a local-as-master path. These
 * paths rewrite chain fields such as the head flag, previous and undoable ids, history group and
 * external id, persist both items, then may recall one prescription or put the remote item into a
 * draft state. The samstemming variants also reconcile external ids against a list of M25 LIB ids
 * and return a richer result, and two helpers find a local item by id and call LinkToVibItem with
 * fixed flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.MultidoseHandlers;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Businesslogic.VibItems;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.VibItems
{
    public class LinkVibItems : ILinkVibItems
    {
        /// <summary>
        /// Collaborators injected through the constructor; the class keeps no other fields, so each
        /// call works only on the items it loads or is handed.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IMultidoseHandler multidoseHandler;
        private readonly IClock clock;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemInfoWrapper;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IPrescriptionMessageRepository prescriptionMessageRepository;
        private readonly ICheckRecallConditionsWhenLinking checkRecallConditionsWhenLinking;
        private readonly ISamstemmingConverter samstemmingConverter;
        private readonly IProcessAndAutomaticallyAnswerQuestions processAndAutomaticallyAnswerQuestions;
        private readonly IUserInformation userInformation;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IServerConfiguration serverConfiguration;

        /// <summary>
        /// Stores each injected collaborator as it is given; no argument is checked here.
        /// </summary>
        public LinkVibItems(
            IVibItemRepository vibItemRepository,
            IPatientRepository patientRepository,
            IStateMachineProvider stateMachineProvider,
            IMultidoseHandler multidoseHandler,
            IClock clock,
            IWrapVibItemsIntoVibItemInfo vibItemInfoWrapper,
            IM25MessagesRepository m25MessagesRepository,
            IPrescriptionMessageRepository prescriptionMessageRepository,
            ICheckRecallConditionsWhenLinking checkRecallConditionsWhenLinking,
            ISamstemmingConverter samstemmingConverter,
            IProcessAndAutomaticallyAnswerQuestions processAndAutomaticallyAnswerQuestions,
            IUserInformation userInformation,
            ICheckUserPrivilege checkUserPrivilege,
            IServerConfiguration serverConfiguration)
        {
            this.vibItemRepository = vibItemRepository;
            this.patientRepository = patientRepository;
            this.stateMachineProvider = stateMachineProvider;
            this.multidoseHandler = multidoseHandler;
            this.clock = clock;
            this.vibItemInfoWrapper = vibItemInfoWrapper;
            this.m25MessagesRepository = m25MessagesRepository;
            this.prescriptionMessageRepository = prescriptionMessageRepository;
            this.checkRecallConditionsWhenLinking = checkRecallConditionsWhenLinking;
            this.samstemmingConverter = samstemmingConverter;
            this.processAndAutomaticallyAnswerQuestions = processAndAutomaticallyAnswerQuestions;
            this.userInformation = userInformation;
            this.checkUserPrivilege = checkUserPrivilege;
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Links two persisted items and returns wrapped views of both. The steps run in order:
        /// validate and load, optionally undo removal, take the delivery shortcut, reconcile the
        /// local external id, and finally delegate to UseLocalAsMaster or UseRemoteAsMaster. The
        /// external-id step has to run before delegation because both master paths copy
        /// localVibItem.ExternalId onto the remote item.
        /// </summary>
        public LinkInfo LinkToVibItem(
            Guid localVibItemId,
            Guid remoteVibItemId,
            bool recallLocalPrescription,
            bool preventRecalls,
            Guid? questionId,
            string comment,
            Guid patientId,
            Guid? externalId,
            bool localPrescriptionIsHead,
            bool userIsLibansvarlig,
            bool linkAsDelivery,
            bool isRegisteringAsLibAnsvarlig,
            bool inVibLinking,
            bool keepPrescriptionTypeOnDischarge,
            bool undoRemoved)
        {
            // Linking an item to itself would make it its own predecessor in the chain, so equal
            // ids are rejected before anything is loaded or changed.
            if (localVibItemId == remoteVibItemId)
            {
                throw new ArgumentException("Cannot link the same vib item.");
            }

            // A missing local item is reported as an ArgumentNullException that names
            // localVibItemId, before the remote item is even loaded.
            var localVibItem = vibItemRepository.LoadVibItemById(localVibItemId, false, false, true);
            if (localVibItem == null)
            {
                throw new ArgumentNullException(nameof(localVibItemId), "No local vib item to link.");
            }

            // The reported parameter name depends on the id: an empty remote id is reported as
            // "unpersistedVibItem", and any other id as remoteVibItemId.
            var remoteVibItem = vibItemRepository.LoadVibItemById(remoteVibItemId, false, false, true) ?? throw new ArgumentNullException(remoteVibItemId != Guid.Empty ? nameof(remoteVibItemId) : "unpersistedVibItem", "No remote vib item to link.");
            // A discarded remote item is undone first, and the object returned by Undo replaces
            // the loaded one, so every later step sees the restored item.
            if (remoteVibItem.IsDiscarded)
            {
                remoteVibItem = vibItemRepository.Undo(remoteVibItem.Id, null, false);
            }
            // The local item is restored only when the caller passes undoRemoved and the item was
            // deleted for the EmptyLib reason; an item deleted for any other reason is linked as
            // it stands.
            if (undoRemoved && localVibItem.IsDeleted && localVibItem.DeletionInfo.DeletedForReason == VibItemDeletionReasonExtension.EmptyLib.V)
            {
                localVibItem = vibItemRepository.Undo(localVibItemId, null, false);
            }
            // A delivery link returns early, so no external-id reconciliation, master choice or
            // recall happens on this path.
            if (linkAsDelivery)
            {
                return LinkAsDelivery(localVibItem, remoteVibItem, remoteVibItemId, patientId);
            }

            // The existing chain head is looked up only for a non-empty externalId, and the remote
            // item's id is passed along with it; otherwise existingHead stays null.
            var existingHead = externalId.HasValue && externalId.Value != Guid.Empty
                ? vibItemRepository.LoadHeadOfHistoryChainByExternalId(externalId.Value, remoteVibItem.Id, false) : null;

            //Only update target item's ExternalId to avoid 2 LIB items with same ExternalId and don't overwrite
            //Don't overwrite externalId if disposer is not "Libansvarlig", except if trusted update or registering as libansvarlig
            var checkedExternalId = localVibItem.ExternalId;
            var localExternalIdWasUpdated = false;
            // The local external id may be overwritten when the user is not Libansvarlig, when the
            // local item has no external id yet, or when the user is registering as Libansvarlig.
            // For example, a Libansvarlig user with a local id who is not registering gives false,
            // and the local id is kept.
            var checkExternalId = (!userIsLibansvarlig || !checkedExternalId.HasValue) || isRegisteringAsLibAnsvarlig;
            // The comparison uses Nullable equality, so two items that both lack an external id
            // also count as remote-as-master.
            var remoteAsMaster = checkedExternalId == remoteVibItem.ExternalId;

            // The passed externalId is written to the local item when the head found for that id
            // is some other item or no head exists, and the id is non-empty and overwriting is
            // allowed. Setting localExternalIdWasUpdated then makes the master paths skip their
            // question answering and M25 duplication.
            if ((existingHead == null || existingHead.Id != localVibItemId) && externalId.HasValue && externalId.Value != Guid.Empty && checkExternalId)
            {
                localExternalIdWasUpdated = true;
                localVibItem.ExternalId = externalId.Value;
                vibItemRepository.UpdateExternalId(localVibItemId, localVibItem.ExternalId, false);
            }
            else if (existingHead != null && userIsLibansvarlig)
            {
                if (!remoteAsMaster)
                {
                    localVibItem.ExternalId = SequentialGuid.NewGuid();
                }

                // The repository receives remoteAsMaster together with the id, whether the id is
                // the old one or the freshly generated one.
                vibItemRepository.UpdateExternalId(localVibItemId, localVibItem.ExternalId, remoteAsMaster);
            }

            // The remote item takes the local id, or the passed externalId when the local item
            // still has none, so both items carry the same id before either master path runs.
            remoteVibItem.ExternalId = localVibItem.ExternalId ?? externalId;
            // When this is true the remote path keeps the remote item's questions and skips the
            // M25 duplicate.
            var updatingWithMd = remoteAsMaster && userIsLibansvarlig;

            // localPrescriptionIsHead chooses the master path: true keeps the local item as head,
            // and false promotes the remote item.
            if (localPrescriptionIsHead)
            {
                return UseLocalAsMaster(patientId, localVibItem, remoteVibItem, userIsLibansvarlig,
                    localExternalIdWasUpdated, comment, questionId, externalId, remoteVibItemId);
            }

            return UseRemoteAsMaster(patientId, localVibItem, remoteVibItem, externalId, localExternalIdWasUpdated,
                recallLocalPrescription, preventRecalls, inVibLinking, keepPrescriptionTypeOnDischarge, updatingWithMd);
        }

        /// <summary>
        /// Promotes the remote item to head. The local item, or the real item behind a local draft,
        /// is demoted first and persisted with an undo checkpoint. The remote item is then rewired
        /// to point back at it and persisted, the local item may be recalled, and both items are
        /// wrapped for the result.
        /// </summary>
        private LinkInfo UseRemoteAsMaster(Guid patientId, VibItem localVibItem, VibItem remoteVibItem, Guid? externalId,
            bool localExternalIdWasUpdated, bool recall, bool preventRecalls, bool inVibLinking, bool keepPrescriptionTypeOnDischarge,
            bool updatingWithMd)
        {
            // New M5 and M8 documents may be inserted unless this is VIB linking and either item
            // is already in VIB. The value later chooses the update flags for the remote item:
            // None when true, AllowUndo when false.
            var insertM5M8DocumentsIfMissing = !inVibLinking || (!localVibItem.InVib && !remoteVibItem.InVib);

            //reject item currently in draft state
            if (localVibItem.CurrentState == VibItemStates.Draft || localVibItem.PrescriptionProperties.IsProposedToSeponate)
            {
                //localDraftItem.PreviousVibItemId will always be the id of the real vib item
                var realVibItemId = localVibItem.PreviousVibItemId != Guid.Empty ? localVibItem.PreviousVibItemId : localVibItem.Id;
                // The draft is rejected through its state machine, and then the real item (the
                // draft's predecessor, or the draft itself when it has none) is reloaded. That
                // reload can return null, which is why the next block checks for null.
                stateMachineProvider.GetStateMachineForItem(localVibItem, false, false, false, true).RejectForLinking();
                localVibItem = vibItemRepository.LoadVibItemById(realVibItemId, false, false, true);
                insertM5M8DocumentsIfMissing = true;
            }

            if (localVibItem != null)
            {
                // A local item still waiting on, or failed on, its M1 is turned into a
                // registration-only item that is NotInRf. A failed M1 also forces a recall of the
                // local item later on.
                if (localVibItem.CurrentState == VibItemStates.M1Pending || localVibItem.CurrentState == VibItemStates.M1Failed)
                {
                    localVibItem.PrescriptionType = PrescriptionType.RegistrationOnly;
                    recall |= localVibItem.CurrentState == VibItemStates.M1Failed;
                    localVibItem.CurrentState = VibItemStates.NotInRf; //Not using currentState property here to avoid the state machine trying to insert M90 etc.
                }

                // The local item stops being head and is stamped with the time of, and the reason
                // for, its replacement.
                localVibItem.IsHeadOfHistoryChain = false;
                localVibItem.ReplacedByNewHeadDate = clock.Now;
                localVibItem.ReplacedByLinking = true;
                var removeUndoLink = false;
                // If the local item already points back at the remote item, that link is cleared;
                // otherwise, once the remote item's previous id is set to the local id further
                // down, each item would point at the other. removeUndoLink tells the repository to
                // drop the matching undo link.
                if (localVibItem.PreviousVibItemId == remoteVibItem.Id)
                {
                    localVibItem.PreviousVibItemId = Guid.Empty;
                    removeUndoLink = true;
                }

                // The undo checkpoint is set before the demoting update so that the demotion
                // itself can be undone.
                vibItemRepository.SetUndoCheckPoint(localVibItem.Id);
                vibItemRepository.Update(localVibItem, VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.PersistM5Document, true, false, false, false, removeUndoLink);

                // The remote item joins the local item's history group and takes its external id,
                // falling back to the passed externalId.
                remoteVibItem.HistoryGroupId = localVibItem.HistoryGroupId;
                remoteVibItem.ExternalId = localVibItem.ExternalId ?? externalId;
            }

            // Questions are answered and the M25 duplicate is created only when the local external
            // id was not overwritten in LinkToVibItem. The duplicate reads
            // remoteVibItem.Questions, so it must run before those questions are cleared below.
            if (!localExternalIdWasUpdated)
            {
                processAndAutomaticallyAnswerQuestions.AnswerWhenLinking(localVibItem, remoteVibItem, string.Empty, true);
                if (externalId.HasValue && !updatingWithMd)
                {
                    CreateDuplicateM25Prescription(patientId, externalId.Value, remoteVibItem.Questions);
                }
            }

            // Questions survive only when both items shared an external id and the user is
            // Libansvarlig.
            if (!updatingWithMd)
            {
                remoteVibItem.Questions = null;
            }
            remoteVibItem.MultidoseStatus = MultidoseProposedLibStatus.Handled;
            // The remote item becomes head and points back at the demoted local item, or at
            // Guid.Empty when no local item was reloaded. Its undo target is set to the same id.
            remoteVibItem.IsHeadOfHistoryChain = true;
            remoteVibItem.InVib = inVibLinking;
            remoteVibItem.PreviousVibItemId = localVibItem?.Id ?? Guid.Empty;
            // In VIB linking the type becomes ImportedPrescription unless the caller asks to keep
            // it on discharge; outside VIB linking the current type is kept.
            remoteVibItem.PrescriptionType = inVibLinking && !keepPrescriptionTypeOnDischarge ? PrescriptionType.ImportedPrescription : remoteVibItem.PrescriptionType;
            remoteVibItem.PrescriptionCreateTime = clock.Now;
            remoteVibItem.UndoableVibItemId = remoteVibItem.PreviousVibItemId;

            //Transfer the delivery mode
            if (localVibItem != null)
            {
                // The delivery mode moves from the demoted item to the new head.
                remoteVibItem.PrescriptionProperties.DeliveryMode = localVibItem.PrescriptionProperties.DeliveryMode;
            }
            vibItemRepository.Update(remoteVibItem, insertM5M8DocumentsIfMissing ? VibItemUpdateFlags.None : VibItemUpdateFlags.AllowUndo, false, false, false, true);

            // The recall runs only after both items are persisted, and its tuple result is not
            // used on this path.
            RecallAndSetToDraftStateIfNeeded(localVibItem, remoteVibItem, false, recall, preventRecalls);

            // remoteAsMaster is true, so the patient LIB update and the rewrap in
            // UpdateLocalAndRemote apply to the remote item.
            return UpdateLocalAndRemote(patientId, localVibItem, remoteVibItem, true);
        }

        /// <summary>
        /// Keeps the local item as head. The remote item is inserted behind it in the chain, its
        /// incoming M1 and M5 are persisted for the record, and it is retired as a non-head
        /// imported item. Then the remote prescription may be recalled.
        /// </summary>
        private LinkInfo UseLocalAsMaster(Guid patientId, VibItem localVibItem, VibItem remoteVibItem, bool userIsLibansvarlig,
            bool localExternalIdWasUpdated, string comment, Guid? questionId, Guid? externalId, Guid remoteVibItemId)
        {
            // The remote item inherits the local item's predecessor, so the chain becomes local,
            // then remote, then the old predecessor.
            if (localVibItem.PreviousVibItemId != Guid.Empty)
            {
                remoteVibItem.PreviousVibItemId = localVibItem.PreviousVibItemId;
            }

            // One chained assignment points both the previous id and the undo target of the local
            // item at the remote item.
            localVibItem.UndoableVibItemId = localVibItem.PreviousVibItemId = remoteVibItem.Id;

            var updateMask = VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.PersistM5Document;

            // A local item with a failed M1 becomes registration-only and NotInRf, and
            // PersistM1Document is left out of its update mask.
            if (localVibItem.CurrentState == VibItemStates.M1Failed)
            {
                localVibItem.CurrentState = VibItemStates.NotInRf;
                localVibItem.PrescriptionType = PrescriptionType.RegistrationOnly;
                updateMask = VibItemUpdateFlags.PersistM5Document;
            }

            vibItemRepository.Update(localVibItem, updateMask | VibItemUpdateFlags.AllowUndo, false, false, false, true);

            // Only a Libansvarlig user triggers question handling. If the external id was
            // overwritten, the questions are answered and the local item is saved again.
            // Otherwise, when a questionId is given, the multidose proposal is rejected.
            if (userIsLibansvarlig)
            {
                if (localExternalIdWasUpdated)
                {
                    processAndAutomaticallyAnswerQuestions.AnswerWhenLinking(localVibItem, remoteVibItem, comment, false);
                    vibItemRepository.Update(localVibItem, VibItemUpdateFlags.AllowUndo | VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.PersistM5Document, false, true);
                }
                else if (questionId != null)
                {
                    var linkInfo = multidoseHandler.RejectProposedChangesToPrescription(remoteVibItemId, questionId.Value, comment, true);
                    if (externalId.HasValue)
                    {
                        // The questions come from the first element of the reject result. When
                        // that element is null, null is passed and the duplicate is created with
                        // no answered questions.
                        CreateDuplicateM25Prescription(patientId, externalId.Value, linkInfo.Item1?.PrescriptionQuestions);
                    }
                }
            }

            // The remote item joins the local history group, is stamped as replaced now and loses
            // its head flag, questions and treatment stop. IsLaterEdit is set before the update
            // that follows.
            remoteVibItem.HistoryGroupId = localVibItem.HistoryGroupId;
            remoteVibItem.ReplacedByNewHeadDate = clock.Now;
            remoteVibItem.IsHeadOfHistoryChain = false;
            remoteVibItem.InVib = true;
            remoteVibItem.Questions = null;
            remoteVibItem.TreatmentStop = null;
            remoteVibItem.PrescriptionType = PrescriptionType.ImportedPrescription;
            remoteVibItem.IsLaterEdit = true; //Disable state machine checks

            //Let remote item persist m1 so we have a log of any incoming m1
            vibItemRepository.Update(remoteVibItem, VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.PersistM5Document);

            // With the local item as master only the remote item can be recalled, and neither
            // forced recall nor recall prevention applies on this path.
            RecallAndSetToDraftStateIfNeeded(localVibItem, remoteVibItem, true, false, false);

            return UpdateLocalAndRemote(patientId, localVibItem, remoteVibItem, false);
        }

        /// <summary>
        /// Builds the LinkInfo result. The variable localVibItemInfo holds the wrapped remote item
        /// and remoteVibItemInfo holds the wrapped local item. The patient's LIB version is marked
        /// as updated when the item that stays master is an unlocked, non-vaccine LIB item with a
        /// patient.
        /// </summary>
        private LinkInfo UpdateLocalAndRemote(Guid patientId, VibItem localVibItem, VibItem remoteVibItem, bool remoteAsMaster)
        {
            VibItemInfoBase localVibItemInfo = vibItemInfoWrapper.WrapSingleVibItemWithCaveAndSlvCheck(remoteVibItem, patientId);
            VibItemInfoBase remoteVibItemInfo = null;

            if (localVibItem != null)
            {
                var updatedVibItem = remoteAsMaster ? remoteVibItem : localVibItem;
                // updatedVibItem is the item that stays master: remote when remoteAsMaster is
                // true, otherwise local.
                if (updatedVibItem != null && updatedVibItem.PatientId != Guid.Empty && updatedVibItem.IsLib && !updatedVibItem.IsVaccine && !updatedVibItem.PrescriptionProperties.IsLocked)
                {
                    // The item is reloaded so that its item source and PrescriptionVersionId come
                    // from storage rather than from the in-memory copy.
                    var libItem = vibItemRepository.LoadVibItemById(updatedVibItem.Id, false);
                    // Items whose source is M25 do not mark the patient's LIB as updated.
                    if (libItem != null && !libItem.ItemSource.FromM25() && !libItem.ItemSource.FromM25())
                    {
                        patientRepository.SetPatientLibUpdated(libItem.PatientId, libItem.PrescriptionProperties.PrescriptionVersionId);
                    }
                    // After the patient's LIB version changes, the remote view is wrapped again
                    // from the reloaded item so that it reflects that version.
                    if (remoteAsMaster)
                    {
                        //Update remote vib item info here since the patient's local ps/lib version has been updated
                        localVibItemInfo = vibItemInfoWrapper.WrapSingleVibItemWithCaveAndSlvCheck(libItem, patientId);
                    }
                }
                // The local item is wrapped only when it exists; otherwise remoteVibItemInfo stays
                // null in the result.
                remoteVibItemInfo = vibItemInfoWrapper.WrapSingleVibItemWithCaveAndSlvCheck(localVibItem, patientId);
            }

            // The first argument is the wrap of localVibItem and the second is the wrap of
            // remoteVibItem (or of the reloaded item).
            return new LinkInfo(remoteVibItemInfo, localVibItemInfo);
        }

        /// <summary>
        /// Returns whether a recall happened and the recalled item's RfId. Depending on
        /// localIsMaster it recalls either the remote or the local prescription through its state
        /// machine, and in the remote-master case it may instead move the remote item to a draft
        /// state when the user lacks recall or import rights.
        /// </summary>
        private Tuple<bool, string> RecallAndSetToDraftStateIfNeeded(VibItem localVibItem, VibItem remoteVibItem,
            bool localIsMaster, bool recallLocalPrescription, bool preventRecalls)
        {
            var recalled = false;
            var recalledMatchReseptId = string.Empty;
            // preventRecalls returns (false, null) before any checks, so no draft state is set on
            // that path either.
            if (preventRecalls)
            {
                return new Tuple<bool, string>(recalled, null);
            }

            if (localIsMaster) //Local item is master
            {
                // With the local item as master, the checker decides from both items' resept
                // statuses and the local item's state and type whether the remote prescription
                // should be recalled.
                var mustRecall = checkRecallConditionsWhenLinking.RemotePrescriptionShouldBeRecalled(remoteVibItem.ReseptStatus, localVibItem.ReseptStatus, localVibItem.CurrentState, localVibItem.PrescriptionType);
                if (mustRecall)
                {
                    var remoteStateMachine = stateMachineProvider.GetStateMachineForItem(remoteVibItem, false, true);
                    // A recall that the state machine does not allow is skipped without error, and
                    // recalled stays false.
                    if (remoteStateMachine.CanRecall)
                    {
                        recalledMatchReseptId = remoteStateMachine.Item?.RfId;
                        recalled = true;
                        remoteStateMachine.Recall(RecallReasonCodes.X4, StringConstants.DefaultRecallReason);
                    }
                }
            }
            else //Remote item is master
            {
                // With the remote item as master, the local item is recalled when the checker asks
                // for it or when the caller forces a recall. A null remote item falls back to
                // EpjStatus.M009 for that check.
                if (localVibItem != null && (checkRecallConditionsWhenLinking.LocalPrescriptionShouldBeRecalled(localVibItem.PrescriptionProperties.IsProposedToSeponate,
                    localVibItem.ReseptStatus, localVibItem.CurrentState, remoteVibItem?.EpjStatus ?? EpjStatus.M009) || recallLocalPrescription))
                {
                    var localStateMachine = stateMachineProvider.GetStateMachineForItem(localVibItem);
                    var patientInfo = patientRepository.GetPatientLimitedInfoById(localVibItem.PatientId);
                    // Both privileges are computed for the current user before the recall, so they
                    // reflect the state of the items as it was before recalling.
                    var canRecallLocalItem = checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(userInformation.User, userInformation.IsUserAuthenticated,
                        localVibItem.PrescriptionOwnerUserRole, localVibItem.Atc, localVibItem.HasRefusjon, localVibItem.RequiresDrugAuthorization, patientInfo,
                        VibItemStates.IsDraftImport(localVibItem.CurrentState, localVibItem.CurrentDraftState, localVibItem.PrescriptionType));
                    var canImportRemoteItem = checkUserPrivilege.CanImportPrescriptions(userInformation.User, serverConfiguration.LocalOrganizationIsDentist,
                        remoteVibItem.PrescriptionOwnerUserRole, remoteVibItem, patientInfo, userInformation.IsUserAuthenticated);
                    // After a successful recall, a missing recall right or a missing import right
                    // parks the remote item as an AutomaticDraftByRf draft so it can be imported
                    // by hand later.
                    if (localStateMachine.CanRecall)
                    {
                        recalledMatchReseptId = localStateMachine.Item?.RfId;
                        recalled = true;
                        localStateMachine.Recall(RecallReasonCodes.X4, StringConstants.DefaultRecallReason);
                        //If the user can't recall the receipt and can't import it manually, then set it in draft state, so that the user can import it manually after rejecting it
                        if (!canRecallLocalItem || !canImportRemoteItem)
                        {
                            remoteVibItem.CurrentState = VibItemStates.Draft;
                            remoteVibItem.CurrentDraftState = DraftStates.AutomaticDraftByRf;
                            vibItemRepository.Update(remoteVibItem, VibItemUpdateFlags.AllowUndo, false, false, false, remoteVibItem.UndoableVibItemId != null);
                        }
                    }
                    else if (!canImportRemoteItem && localVibItem.InVib)
                    {
                        remoteVibItem.CurrentState = VibItemStates.Draft;
                        remoteVibItem.CurrentDraftState = DraftStates.AutomaticDraftByVip;
                        vibItemRepository.Update(remoteVibItem, VibItemUpdateFlags.AllowUndo, false, false, false, remoteVibItem.UndoableVibItemId != null);
                    }
                }
            }

            // The RfId is returned only when a recall happened and the id is not blank, so a
            // recall with an empty RfId gives (true, null).
            return new Tuple<bool, string>(recalled, recalled && !string.IsNullOrWhiteSpace(recalledMatchReseptId) ? recalledMatchReseptId: null);
        }

        /// <summary>
        /// Treats the remote prescription as a delivery of the local one. The latest remote M8
        /// delivery is processed on the local item, the remote item is removed, and the local item
        /// takes the remote RfId. The result wraps local first and remote second.
        /// </summary>
        private LinkInfo LinkAsDelivery(VibItem localPrescription, VibItem remotePrescription, Guid remoteVibItemId, Guid patientId)
        {
            // The latest delivery is chosen by descending Utleveringsdato. A remote item with no
            // M8 items throws, and the exception reports the parameter name "localVibItemId".
            var remotePrescriptionDelivery = remotePrescription.DeliveryInfo.M8Items.OrderByDescending(delivery => delivery.Utlevering.Utleveringsdato).FirstOrDefault() ?? throw new ArgumentNullException("localVibItemId", "No delivery was found in remote prescription.");
            // The M8 document id is looked up by the remote item's id, not by the local one.
            var m8DocumentId = prescriptionMessageRepository.GetDocumentIdForLatestM8ForPrescription(remoteVibItemId);

            var localPrescriptionStateMachine = stateMachineProvider.GetStateMachineForItem(localPrescription);
            // The delivery is passed to the state machine only when it can accept an M8, which is
            // why the local item's state decides whether it is recorded. A delivery that is not an
            // M8 is flagged through !IsM8, and only a Papirresept value of exactly true counts as
            // a paper resept.
            if (localPrescriptionStateMachine.CanProcessM8)
            {
                localPrescriptionStateMachine.ProcessM8(
                   m8DocumentId,
                   remotePrescriptionDelivery.Utlevering,
                   remotePrescriptionDelivery.Ref10Id,
                   !remotePrescriptionDelivery.IsM8,
                   remotePrescriptionDelivery.Papirresept == true);
            }

            var remotePrescriptionStateMachine = stateMachineProvider.GetStateMachineForItem(remotePrescription);
            // The remote item is removed only when its state machine allows it; otherwise it stays
            // as it is.
            if (remotePrescriptionStateMachine.CanRemove)
            {
                remotePrescriptionStateMachine.Remove();
            }

            VibItemInfoBase localPrescriptionInfo = null;
            if (localPrescription != null)
            {
                // The RfId is written both in storage and on the in-memory item, so the wrap below
                // already shows the remote RfId.
                vibItemRepository.UpdateRfId(localPrescription.Id, remotePrescription.RfId);

                //Manually update this item's RfId. The statemachine won't register the M10 unless the updated item is persisted.
                localPrescription.UpdateRefNr(remotePrescription.RfId);

                localPrescriptionInfo = vibItemInfoWrapper.WrapSingleVibItemWithCaveAndSlvCheck(localPrescription, patientId);
            }
            var remotePrescriptionInfo = vibItemInfoWrapper.WrapSingleVibItemWithCaveAndSlvCheck(remotePrescription, patientId);

            return new LinkInfo(localPrescriptionInfo, remotePrescriptionInfo);
        }

        /// <summary>
        /// Gives the item a new sequential id and stores it with undo and its M1 document. Because
        /// of the new id, the stored item is a separate record from any item that had the old id.
        /// </summary>
        private VibItem PersistVibItem(VibItem item, bool updatePrescriptionQuestions = true)
        {
            item.Id = SequentialGuid.NewGuid();
            vibItemRepository.Update(item, VibItemUpdateFlags.AllowUndo | VibItemUpdateFlags.PersistM1Document, false, false, false, false, false, updatePrescriptionQuestions);
            return item;
        }

        /// <summary>
        /// Writes a copy of the patient's existing M25 LIB entry with a discontinuation stamped
        /// now, carrying over only the questions that have an answer. Nothing is written when no
        /// entry exists for this patient and external id.
        /// </summary>
        private void CreateDuplicateM25Prescription(Guid patientId, Guid externalId, IList<PrescriptionQuestion> questions)
        {
            var m25Prescription = m25MessagesRepository.GetEnkeltoppforingLIBByLibId(patientId, externalId);
            if (m25Prescription != null)
            {
                var sporsmal = new List<Sporsmal>();
                if (questions != null && questions.Any())
                {
                    // Unanswered questions are skipped, and a question without a timestamp gets
                    // the current time. Null or empty input gives an empty Sporsmal list rather
                    // than null.
                    questions.ToList().ForEach(x =>
                    {
                        if (x.Answer != null)
                        {
                            var sporsmalItem = new Sporsmal
                            {
                                Kode = x.Type,
                                Merknad = x.Comment,
                                Tidspunkt = x.Timestamp ?? clock.Now,
                                Stiller = x.Pharmacy,
                                Mottaker = x.Institution,
                                Svar = new Sporsmal.SvarLocalType
                                {
                                    Kode = x.Answer.Type,
                                    Merknad = x.Answer.Comment,
                                }
                            };
                            sporsmal.Add(sporsmalItem);
                        }
                    });
                }

                // Id, resept data, type, dates and roles come from the loaded entry. The
                // Seponering is always new, with the current time and the reason Other.
                m25MessagesRepository.CreateM25DuplicatePrescription(patientId, new EnkeltoppforingLIB
                {
                    Id = externalId.ToString(),
                    MedEndring = m25Prescription.MedEndring,
                    ReseptDokLegemiddelB64 = m25Prescription.ReseptDokLegemiddelB64,
                    ReseptId = m25Prescription.ReseptId,
                    Sporsmal = sporsmal,
                    Seponering = new Seponering
                    {
                        Tidspunkt = clock.Now,
                        Arsak = CodingSystems.SeponeringReasonM25.Other
                    },
                    Type = m25Prescription.Type,
                    Rolle = m25Prescription.Rolle?.Any() == true ? m25Prescription.Rolle.ToList().Select(x => new Rolle
                    {
                        Helseperson = x.Helseperson,
                        Organisasjon = x.Organisasjon,
                        Rolle1 = x.Rolle1,
                    }).ToList() : null,
                    SistEndret = m25Prescription.SistEndret,
                    UtlopsdatoResept = m25Prescription.UtlopsdatoResept
                });
            }
        }

        /// <summary>
        /// Samstemming variant of LinkToVibItem. A local item deleted with the EmptyLib reason is
        /// always undone here, updateToReg can force the remote item to registration-only, and a
        /// remote item from a paper M8 is linked as a delivery. Unless it comes from a paper M8,
        /// the external ids are reconciled through HandleSharedDetails. A head that is a
        /// LibItemInfo is also converted into a samstemming item.
        /// </summary>
        public LinkOperationInfo LinkVibItemsInSamstemming(Guid localVibItemId, Guid remoteVibItemId, VibItem matchedVibItem, Guid patientId, bool localIsHead, bool preventRecalls, bool updateToReg, IList<Guid?> listOfLibsInM25 = null, bool isRegisteringAsLibAnsvarlig = false)
        {
            if (localVibItemId == remoteVibItemId)
            {
                throw new ArgumentException("Cannot link the same vib item.");
            }

            var localVibItem = vibItemRepository.LoadVibItemById(localVibItemId, false, false, true);
            if (localVibItem == null)
            {
                throw new ArgumentNullException(nameof(localVibItemId), "No local vib item to link.");
            }

            // Unlike LinkToVibItem, the exception names "remoteVibItem" for every id, including an
            // empty one.
            var remoteVibItem = vibItemRepository.LoadVibItemById(remoteVibItemId, false, false, true) ?? throw new ArgumentNullException("remoteVibItem", "No remote vib item to link.");
            if (remoteVibItem.IsDiscarded)
            {
                remoteVibItem = vibItemRepository.Undo(remoteVibItem.Id, null, false);
            }
            if (localVibItem.IsDeleted && localVibItem.DeletionInfo.DeletedForReason == VibItemDeletionReasonExtension.EmptyLib.V)
            {
                localVibItem = vibItemRepository.Undo(localVibItemId, null, false);
            }
            // The registration-only type set here is kept by both samstemming master paths, since
            // they only change types other than RegistrationOnly.
            if (updateToReg)
            {
                remoteVibItem.PrescriptionType = PrescriptionType.RegistrationOnly;
            }

            LinkOperationInfo linkOperationInfo;
            // Paper M8 items bypass the master choice, localIsHead and preventRecalls entirely.
            if (remoteVibItem.ItemSource.FromPaperM8())
            {
                linkOperationInfo = LinkPaperM8ToLocalItem(patientId, localVibItem, remoteVibItem);
            }
            else
            {
                linkOperationInfo = localIsHead ? UseLocalAsMasterInSamstemming(patientId, localVibItem, remoteVibItem, matchedVibItem, listOfLibsInM25, isRegisteringAsLibAnsvarlig, preventRecalls)
                    : UseRemoteAsMasterInSamstemming(patientId, localVibItem, remoteVibItem, matchedVibItem, listOfLibsInM25, isRegisteringAsLibAnsvarlig, preventRecalls);
            }

            // HeadOfChainSamstemmingItem is filled only when the head info is a LibItemInfo; for
            // other info types it is left unset.
            if (linkOperationInfo.HeadOfChainAfterLinking is LibItemInfo libItemInfo)
            {
                var samstemmingItem = samstemmingConverter.FromLibItemInfo(libItemInfo, false, false, null, false);
                samstemmingItem.IsExternal = false;
                linkOperationInfo.HeadOfChainSamstemmingItem = samstemmingItem;
            }

            return linkOperationInfo;
        }

        /// <summary>
        /// Finds a local item that is in VIB, or deleted, matching the remote item's RfId or
        /// external id, and links the remote item as head in VIB linking mode. A found item
        /// triggers a forced recall of the local prescription and an undo of removal. The remote
        /// item is returned reloaded, or null when no match is found.
        /// </summary>
        public VibItem LinkRemoteAsHeadInVibForCommonLibId(VibItem remoteVibItem)
        {
            var patient = patientRepository.GetPatientById(remoteVibItem.PatientId, false);

            VibItem localVibItem = null;
            var newHeadLocalItemId = vibItemRepository.GetInVibOrDeletedVibItemIdByNewReseptIdOrExternalId(remoteVibItem.RfId, remoteVibItem.ExternalId);
            if (newHeadLocalItemId != null && newHeadLocalItemId.Value != Guid.Empty)
            {
                // Positional flags are: recall the local item, do not prevent recalls, no question
                // or comment, remote as head, Libansvarlig when the patient's current multidose
                // doctor has a local user, not as delivery, not registering, inVibLinking true, do
                // not keep the type, and undo removal.
                var linkInfo = LinkToVibItem(newHeadLocalItemId.Value, remoteVibItem.Id, true, false, null, null, remoteVibItem.PatientId, remoteVibItem.ExternalId, false, patient.CurrentMultidoseDoctor?.LocalUser != null, false, false, true, false, true);
                if (linkInfo != null)
                {
                    localVibItem = vibItemRepository.LoadVibItemById(remoteVibItem.Id, false);
                }
            }

            return localVibItem;
        }

        /// <summary>
        /// Links vibItemId as local to headItemId as remote with the remote item as head, forcing a
        /// recall of the local prescription and outside VIB linking. headItemId is then reloaded
        /// and returned.
        /// </summary>
        public VibItem LinkRemoteItemsAutomatically(Guid patientId, Guid headItemId, Guid vibItemId, Guid? externalId, bool userIsLibAnsvarlig, bool undoRemoved)
        {
            VibItem linkedItem = null;
            // The flags match LinkRemoteAsHeadInVibForCommonLibId except that inVibLinking is
            // false and undoRemoved comes from the caller, so the remote type is not switched to
            // ImportedPrescription.
            var headLinkInfo = LinkToVibItem(vibItemId, headItemId, true, false, null, "Linked automatically by NewReseptId from M9.6 or LibId from PLL", patientId, externalId, false, userIsLibAnsvarlig, false, false, false, false, undoRemoved);
            if (headLinkInfo != null)
            {
                linkedItem = vibItemRepository.LoadVibItemById(headItemId, false);
            }

            return linkedItem;
        }

        /// <summary>
        /// Samstemming counterpart of UseRemoteAsMaster. External ids are reconciled before the
        /// local item is demoted, the remote item always goes into VIB as an imported item unless
        /// it is registration-only, and it may be parked as a draft when the user lacks rights. The
        /// local item is offered for recall on every call, and the remote item is reloaded for the
        /// result.
        /// </summary>
        private LinkOperationInfo UseRemoteAsMasterInSamstemming(Guid patientId, VibItem localVibItem, VibItem remoteVibItem, VibItem matchedVibItem, IList<Guid?> listOfLibsInM25, bool isRegisteringAsLibAnsvarlig, bool preventRecalls)
        {
            // This starts as false, so the remote update uses AllowUndo unless a local draft was
            // rejected.
            var insertM5M8DocumentsIfMissing = false;

            //reject item currently in draft state
            if (localVibItem.CurrentState == VibItemStates.Draft || localVibItem.PrescriptionProperties.IsProposedToSeponate)
            {
                //localDraftItem.PreviousVibItemId will always be the id of the real vib item
                var realVibItemId = localVibItem.PreviousVibItemId != Guid.Empty ? localVibItem.PreviousVibItemId : localVibItem.Id;
                // The draft flag of the item is passed both to the state machine lookup and to
                // RejectForLinking, and the rejection result is discarded.
                _ = stateMachineProvider.GetStateMachineForItem(localVibItem, false, false, false, localVibItem.IsDraft).RejectForLinking(localVibItem.IsDraft);
                localVibItem = vibItemRepository.LoadVibItemById(realVibItemId, false, false, true);
                insertM5M8DocumentsIfMissing = true;
            }

            // These are the defaults when no local item remains: no keys updated and no ids.
            var informationUpdated = new Tuple<bool, Guid?, Guid?, string>(false, null, null, null);
            if (localVibItem != null)
            {
                // Runs before the local item is demoted and persisted, so an external id cleared
                // or replaced there is saved by the update below.
                informationUpdated = HandleSharedDetails(localVibItem, remoteVibItem, matchedVibItem, listOfLibsInM25, isRegisteringAsLibAnsvarlig, true);

                // Unlike UseRemoteAsMaster, a failed M1 does not set a recall flag here, because
                // this path always passes a forced recall further down.
                if (localVibItem.CurrentState == VibItemStates.M1Pending || localVibItem.CurrentState == VibItemStates.M1Failed)
                {
                    localVibItem.PrescriptionType = PrescriptionType.RegistrationOnly;
                    localVibItem.CurrentState = VibItemStates.NotInRf; //Not using currentState property here to avoid the state machine trying to insert M90 etc.
                }

                localVibItem.IsHeadOfHistoryChain = false;
                localVibItem.ReplacedByNewHeadDate = clock.Now;
                localVibItem.ReplacedByLinking = true;
                var removeUndoLink = false;
                if (localVibItem.PreviousVibItemId == remoteVibItem.Id)
                {
                    localVibItem.PreviousVibItemId = Guid.Empty;
                    removeUndoLink = true;
                }

                vibItemRepository.SetUndoCheckPoint(localVibItem.Id);
                vibItemRepository.Update(localVibItem, VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.PersistM5Document, true, false, false, false, removeUndoLink);

                remoteVibItem.HistoryGroupId = localVibItem.HistoryGroupId;
                // The remote item takes the local id with no fallback. If HandleSharedDetails
                // cleared the local id, for example when it was not in listOfLibsInM25, the remote
                // item also ends up with no external id.
                remoteVibItem.ExternalId = localVibItem.ExternalId;
            }

            //Is the same item M1 will use the same Id i no changes were made
            if (localVibItem != null && localVibItem.RfId == remoteVibItem.RfId && (localVibItem.PrescriptionType == PrescriptionType.ImportedPrescription || localVibItem.PrescriptionType == PrescriptionType.ElectronicPrescription))
            {
                // When both items share an RfId and the local item is imported or electronic, the
                // remote item's M1 is replaced by a clone with a fresh sequential message id.
                var m1ConvertedClone = remoteVibItem.M1ConvertedClone;
                m1ConvertedClone.MsgInfo.MsgId = SequentialGuid.NewGuid().ToString(); // This is important for pore handling
                remoteVibItem.UpdateM1(m1ConvertedClone);
            }

            remoteVibItem.Questions = null;
            remoteVibItem.MultidoseStatus = MultidoseProposedLibStatus.Handled;
            remoteVibItem.IsHeadOfHistoryChain = true;
            // Unlike UseRemoteAsMaster, the new head is always put in VIB, whatever the caller's
            // mode.
            remoteVibItem.InVib = true;
            remoteVibItem.PreviousVibItemId = localVibItem?.Id ?? Guid.Empty;
            if (remoteVibItem.PrescriptionType != PrescriptionType.RegistrationOnly)
            {
                remoteVibItem.PrescriptionType = PrescriptionType.ImportedPrescription;
            }
            remoteVibItem.PrescriptionCreateTime = clock.Now;
            // With no local item both values are false, so only the import right can park the
            // remote item as a draft.
            var isRecallable = localVibItem != null && VibItemStates.IsRecallable(localVibItem.CurrentState, localVibItem.ReseptStatus, localVibItem.NotRecalledInRF);
            var canRecallLocalItem = localVibItem != null && checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(userInformation.User, userInformation.IsUserAuthenticated,
                 localVibItem.PrescriptionOwnerUserRole, localVibItem.Atc, localVibItem.HasRefusjon, localVibItem.RequiresDrugAuthorization,
                 patientRepository.GetPatientLimitedInfoById(localVibItem.PatientId), VibItemStates.IsDraftImport(localVibItem.CurrentState, localVibItem.CurrentDraftState, localVibItem.PrescriptionType));
            var canImportRemoteItem = checkUserPrivilege.CanImportPrescriptions(userInformation.User, serverConfiguration.LocalOrganizationIsDentist,
                 remoteVibItem.PrescriptionOwnerUserRole, remoteVibItem, patientRepository.GetPatientLimitedInfoById(remoteVibItem.PatientId), userInformation.IsUserAuthenticated);

            // Example: a recallable local item that the user may not recall, or a remote item the
            // user may not import, sets the draft state. An unauthenticated call leaves the state
            // unchanged.
            if ((isRecallable && !canRecallLocalItem) || !canImportRemoteItem)
            {
                if (userInformation.IsUserAuthenticated) // If AUTOMATIC (systems do not have a user context) then skip setting the status to Draft
                {
                    remoteVibItem.CurrentState = VibItemStates.Draft;
                    remoteVibItem.CurrentDraftState = DraftStates.AutomaticDraftByVip;
                }
            }

            // The undo target is copied after PreviousVibItemId is settled, so both point to the
            // demoted local item.
            remoteVibItem.UndoableVibItemId = remoteVibItem.PreviousVibItemId;

            //Transfer the delivery mode
            if (localVibItem != null)
            {
                remoteVibItem.PrescriptionProperties.DeliveryMode = localVibItem.PrescriptionProperties.DeliveryMode;
            }
            vibItemRepository.Update(remoteVibItem, insertM5M8DocumentsIfMissing ? VibItemUpdateFlags.None : VibItemUpdateFlags.AllowUndo, false, false, false, true);

            // recallLocalPrescription is passed as true, so an existing local item is recalled
            // whenever its state machine allows and preventRecalls is false.
            var recallInfo = RecallAndSetToDraftStateIfNeeded(localVibItem, remoteVibItem, false, true, preventRecalls);

            //Load from db to get the right version number
            remoteVibItem = vibItemRepository.LoadVibItemById(remoteVibItem.Id, false, false, true);
            var vibItemInfo = vibItemInfoWrapper.WrapSingleVibItemWithCaveAndSlvCheck(remoteVibItem, patientId);

            // The external-id fields come from HandleSharedDetails, and the recall fields come
            // from the recall step.
            return new LinkOperationInfo
            {
                WasRecalled = recallInfo.Item1,
                RecalledReseptId = recallInfo.Item2,
                RecalledMatchReseptId = informationUpdated.Item4,
                HeadOfChainAfterLinking = vibItemInfo,
                ExternalIdWasUpdated = informationUpdated.Item1,
                UpdatedExternalId = informationUpdated.Item2,
                UpdatedTreatmentId = informationUpdated.Item3
            };
        }

        /// <summary>
        /// Samstemming counterpart of UseLocalAsMaster. The remote item is chained behind the local
        /// head and external ids are reconciled before the local item is saved. The remote item is
        /// then retired outside VIB, keeping a registration-only type, and may be recalled. The
        /// result wraps the local item as head.
        /// </summary>
        private LinkOperationInfo UseLocalAsMasterInSamstemming(Guid patientId, VibItem localVibItem, VibItem remoteVibItem, VibItem matchedVibItem,
            IList<Guid?> listOfLibsInM25, bool isRegisteringAsLibAnsvarlig, bool preventRecalls)
        {
            if (localVibItem.PreviousVibItemId != Guid.Empty)
            {
                remoteVibItem.PreviousVibItemId = localVibItem.PreviousVibItemId;
            }

            // One chained assignment points both the previous id and the undo target of the local
            // item at the remote item.
            localVibItem.UndoableVibItemId = localVibItem.PreviousVibItemId = remoteVibItem.Id;

            var updateMask = VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.PersistM5Document;

            // A local item with a failed M1 becomes registration-only and NotInRf, and only its M5
            // document is persisted.
            if (localVibItem.CurrentState == VibItemStates.M1Failed)
            {
                localVibItem.CurrentState = VibItemStates.NotInRf;
                localVibItem.PrescriptionType = PrescriptionType.RegistrationOnly;
                updateMask = VibItemUpdateFlags.PersistM5Document;
            }

            // Runs before the local update so that an external id cleared or replaced on the local
            // item is persisted with it.
            var informationUpdated = HandleSharedDetails(localVibItem, remoteVibItem, matchedVibItem, listOfLibsInM25, isRegisteringAsLibAnsvarlig, false);

            vibItemRepository.Update(localVibItem, updateMask | VibItemUpdateFlags.AllowUndo, false, false, false, true);

            remoteVibItem.HistoryGroupId = localVibItem.HistoryGroupId;
            remoteVibItem.ReplacedByNewHeadDate = clock.Now;
            remoteVibItem.IsHeadOfHistoryChain = false;
            // Unlike UseLocalAsMaster, the retired remote item is kept out of VIB here.
            remoteVibItem.InVib = false;
            remoteVibItem.Questions = null;
            remoteVibItem.TreatmentStop = null;
            if (remoteVibItem.PrescriptionType != PrescriptionType.RegistrationOnly)
            {
                remoteVibItem.PrescriptionType = PrescriptionType.ImportedPrescription;
            }
            remoteVibItem.IsLaterEdit = true; //Disable state machine checks

            //Let remote item persist m1 so we have a log of any incoming m1
            vibItemRepository.Update(remoteVibItem, VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.PersistM5Document);

            // The remote item may be recalled here; the local item, as master, is not recalled.
            var recallInfo = RecallAndSetToDraftStateIfNeeded(localVibItem, remoteVibItem, true, false, preventRecalls);

            var vibItemInfo = vibItemInfoWrapper.WrapSingleVibItemWithCaveAndSlvCheck(localVibItem, patientId);

            return new LinkOperationInfo
            {
                WasRecalled = recallInfo.Item1,
                RecalledReseptId = recallInfo.Item2,
                RecalledMatchReseptId = informationUpdated.Item4,
                HeadOfChainAfterLinking = vibItemInfo,
                ExternalIdWasUpdated = informationUpdated.Item1,
                UpdatedExternalId = informationUpdated.Item2,
                UpdatedTreatmentId = informationUpdated.Item3
            };
        }

        /// <summary>
        /// Handles a remote item from a paper M8 as a delivery of the local item, then wraps the
        /// local item as head. The LinkInfo from LinkAsDelivery is discarded, and the result
        /// reports no recall and no external-id change.
        /// </summary>
        private LinkOperationInfo LinkPaperM8ToLocalItem(Guid patientId, VibItem localVibItem, VibItem remoteVibItem)
        {
            LinkAsDelivery(localVibItem, remoteVibItem, remoteVibItem.Id, patientId);
            var vibItemInfo = vibItemInfoWrapper.WrapSingleVibItemWithCaveAndSlvCheck(localVibItem, patientId);

            return new LinkOperationInfo
            {
                WasRecalled = false,
                RecalledReseptId = null,
                RecalledMatchReseptId = null,
                HeadOfChainAfterLinking = vibItemInfo,
                ExternalIdWasUpdated = false,
                UpdatedExternalId = null,
                UpdatedTreatmentId = null
            };
        }

        /// <summary>
        /// Situation 1: If external Ids are different, two cases exist: 
        /// 1. If <paramref name="matchedVibItem"/> DOES NOT EXIST in the <paramref name="listOfLibsInM25"/>, the matched prescription is the latest LIB in M25, but does NOT haave any item.
        ///                    In this case we copy the data of <paramref name="matchedVibItem"/> to the m25 prescriptions with mapping answers as is
        /// 2. If DOES EXIST in the list, the latest LIB has been already updated by another MD. Thus create a new item in M25 with a new external ID (copy of the localVibItem)
        /// 
        /// Situation 2-3:
        /// 2. If external Ids are the same (matchedItem and remoteVibItem) and externalID DOESN'T exist in the <paramref name="listOfLibsInM25"/> 
        ///    then local item is not the latest item in M25.
        ///                    Update the externalID on the whole chain with the remote item's externalID
        ///                    vibItemRepository.UpdateExternalId(localVibItem.Id, remoteVibItem.ExternalId);
        /// 3. else update the user answers
        /// </summary>
        /// <param name="localVibItem"></param>
        /// <param name="remoteVibItem"></param>
        /// <param name="matchedVibItem"></param>
        /// <param name="listOfLibsInM25"></param>
        /// <param name="isRegisteringAsLibAnsvarlig"></param>
        /// <param name="remoteIsHeadOfChain">TRUE: the <paramref name="remoteVibItem"/> will remain head of chain AFTER linking FALSE: the <paramref name="localVibItem"/>
        /// will remain headOfChain</param>
        /// <returns></returns>
        private Tuple<bool, Guid?, Guid?, string> HandleSharedDetails(VibItem localVibItem, VibItem remoteVibItem, VibItem matchedVibItem, IList<Guid?> listOfLibsInM25, bool isRegisteringAsLibAnsvarlig, bool remoteIsHeadOfChain)
        {
            // These four values form the returned tuple in order: whether the keys changed, the
            // external id that was cleared or replaced, the history group it belonged to, and
            // recalledMatchReseptId.
            Guid? updatedExternalId = null;
            Guid? updatedTreatmentId = null;
            var updatedKeys = false;
            string recalledMatchReseptId = null;

            //Testing to see if the system can replace the matched and linking with the correct one
            if (matchedVibItem != null)
            {
                //Situation 1:
                //Scenario: disposer is Libansvarlig and remote external ID is different than matched.
                //          Take the external ID from the remote item and push it to 
                //          update M25.
                //          External ID always comes from remote, therefore this is a trusted update
                //Target:   Update LIB external ID and MD's answers Q&A.
                if (isRegisteringAsLibAnsvarlig 
                    && matchedVibItem.ExternalId != null 
                    && remoteVibItem.ExternalId != null 
                    && matchedVibItem.ExternalId != remoteVibItem.ExternalId)
                {
                    // Situation 1 needs a registration as Libansvarlig and two differing non-null
                    // external ids; the duplicate is keyed by the matched item's external id and
                    // carries the matched item's questions.
                    CreateDuplicateM25Prescription(localVibItem.PatientId, matchedVibItem.ExternalId.Value, matchedVibItem.Questions);
                }
                //Situation 2 and 3
                if (listOfLibsInM25 != null)
                {
                    //Situation 2:

                    //Scenario: disposer is Libansvarlig (or EPJ) and
                    //checked external ID goes before the external ID list provided and therefore
                    //local prescription is not the latest prescription generated
                    //get this history chain and redo the overwrite over all remote external IDs
                    //
                    //Target: Update the external ID to the remote external ID (matched one, since it was
                    //passed to the library repository to get the chain by external ID and referenced
                    //all versions, not only the latest one)
                    //
                    //The external ID doesn't need to be removed from remote nor save in undo,
                    //the lib doesn't hold any references to it, only if it is linked again
                    if (localVibItem.ExternalId != null && listOfLibsInM25.All(x => x != localVibItem.ExternalId))
                    {
                        // Example: with listOfLibsInM25 {A, B}, a local id C is captured and reset
                        // across the whole history group, while a local id A is kept. An empty
                        // list makes every non-null local id count as absent, so it is reset.
                        updatedExternalId = localVibItem.ExternalId;
                        updatedTreatmentId = localVibItem.HistoryGroupId;
                        updatedKeys = true;
                        vibItemRepository.ResetExternalIds(localVibItem.HistoryGroupId.ToEnumerable().ToList());
                        localVibItem.ExternalId = null;
                    }
                }
            }

            //Situation 3:
            if (listOfLibsInM25 == null && localVibItem != null && localVibItem.ExternalId != null && matchedVibItem != null && matchedVibItem.ExternalId != null && remoteVibItem.ExternalId == null)
            {
                // Situation 3 applies only when no list was given, the local and matched items
                // both have external ids, and the remote item has none. The local id and history
                // group are captured so the caller can report them.
                updatedExternalId = localVibItem.ExternalId;
                updatedTreatmentId = localVibItem.HistoryGroupId;
                updatedKeys = true;
                //To update the remote prescription with the same external ID as local
                if (remoteVibItem.ExternalId == null)
                {
                    // -> this will copy the local external ID to remote and start pushing to M25 -> wrong since M25 is already correct
                    // -> should just remove the external ID from the localItem
                    vibItemRepository.ResetExternalIds(localVibItem.HistoryGroupId.ToEnumerable().ToList());
                }
                else
                {
                    vibItemRepository.UpdateExternalId(localVibItem.Id, remoteVibItem.ExternalId.Value);
                }

                // The remote item has no external id in this situation, so the local item's
                // in-memory id is cleared as well. Example: a local id X gives the result (true,
                // X, history group, null).
                localVibItem.ExternalId = remoteVibItem.ExternalId;
            }

            // Questions are answered only during a registration as Libansvarlig and only when
            // either item has questions; remoteIsHeadOfChain tells the answering step which item
            // stays head.
            if (isRegisteringAsLibAnsvarlig)
            {
                if ((localVibItem.Questions != null) || (remoteVibItem.Questions != null))
                {
                    processAndAutomaticallyAnswerQuestions.AnswerWhenLinking(localVibItem, remoteVibItem, null, remoteIsHeadOfChain);
                }
            }

            return new Tuple<bool, Guid?, Guid?, string>(updatedKeys, updatedExternalId, updatedTreatmentId, recalledMatchReseptId);
        }
    }
}
