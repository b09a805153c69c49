/*
 * Handles a prescription item (Item) while it is in the start state. Save is the main path: when a
 * new unsaved item replaces an earlier one, it loads that predecessor, removes it from the head of
 * the history chain, and either recalls it or updates it directly. It then gives the new item a
 * fresh id in the predecessor's history group, chooses a draft or a regular state from user
 * privileges and item source, persists it and reloads Item. ProcessM8 applies dispensing messages,
 * and change and delivery-request edits are passed to shared action objects.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.Exceptions;
using FM.Core.MailBox;
using FM.Core.Repositories;
using System;
using System.Linq;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    public class StartStateActions : ActionsBase
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IUserInformation userInformation;
        private readonly IProcessUtleveringAction processUtleveringAction;
        private readonly ISigningQueueManager signingQueueManager;
        private readonly IChangeAction changeAction;
        private readonly ISetDeliveryRequestAction setDeliveryRequestAction;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IPatientRepository patientRepository;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IPatientDischargeRepository patientDischargeRepository;

        /// <summary>
        /// Shared dependencies go to ActionsBase, which receives null in one argument position;
        /// this class keeps its own references for use in Save, ProcessM8 and the delegating
        /// methods.
        /// </summary>
        public StartStateActions(IVibItemRepository vibItemRepository, IStateMachineProvider stateMachineProvider, IUserInformation userInformation, IProcessUtleveringAction processUtleveringAction, ISigningQueueManager signingQueueManager, IChangeAction changeAction, ISetDeliveryRequestAction setDeliveryRequestAction, IInstitutionInformation institutionInformation, IPatientRepository patientRepository, IReseptStopper reseptStopper, IClock clock, ICheckUserPrivilege checkUserPrivilege, IServerConfiguration serverConfiguration, IUserRepository userRepository, IMailSender mailSender, IProcessM5Action processM5Action, IPatientDischargeRepository patientDischargeRepository) : base(vibItemRepository, userInformation, reseptStopper, clock, checkUserPrivilege, patientRepository, userRepository, mailSender, serverConfiguration, processM5Action, null, institutionInformation)
        {
            this.vibItemRepository = vibItemRepository;
            this.processUtleveringAction = processUtleveringAction;
            this.signingQueueManager = signingQueueManager;
            this.changeAction = changeAction;
            this.setDeliveryRequestAction = setDeliveryRequestAction;
            this.institutionInformation = institutionInformation;
            this.patientRepository = patientRepository;
            this.serverConfiguration = serverConfiguration;
            this.stateMachineProvider = stateMachineProvider;
            this.userInformation = userInformation;
            this.patientDischargeRepository = patientDischargeRepository;

            CanSave = true;
            CanProcessM8 = true;
            CanSetToInRf = true;
            CanSetToRecalledRf = true;
            CanSetDeliveryRequest = true;
            CanRenew = true;
            CanRenewWithChange = true;
            // Evaluated once here: true when no Item is set yet, otherwise whatever Item.CanUndo
            // is at construction time.
            CanUndo = Item == null || Item.CanUndo;
        }

        public override bool CanChange
        {
            // Change is only offered for template items; a null Item gives false instead of
            // throwing.
            get { return Item != null && Item.IsTemplate; }
        }

        public override void Save(bool recallOldVibItem, RecallReasonCodes? recallReason, CodedString itemSource)
        {
            // Loaded once and reused for the privilege checks and for the discharge lookup near
            // the end of Save.
            PatientLimitedInfo patientLimitedInfo = patientRepository.GetPatientLimitedInfoById(Item.PatientId);
            VibItem previousVibItem = null;
            bool oldWasRecalled = false;

            // An empty Id with a non-empty PreviousVibItemId means a new item that replaces an
            // existing one in a history chain.
            if (Item.Id == Guid.Empty &&
                Item.PreviousVibItemId != Guid.Empty)
            {
                previousVibItem = vibItemRepository.LoadVibItemById(Item.PreviousVibItemId, false, false, true);
                IStateMachineActions stateMachine = stateMachineProvider.GetStateMachineForItem(previousVibItem);
                // The predecessor stops being the head of the chain, and its replacement date is
                // the new item's creation time.
                previousVibItem.IsHeadOfHistoryChain = false;
                previousVibItem.ReplacedByNewHeadDate = Item.PrescriptionCreateTime;
                // An existing owner role is kept; otherwise it is derived from the M1 sender's
                // professional type, and a missing link in the null-conditional chain passes null
                // to the converter.
                previousVibItem.PrescriptionOwnerUserRole =
                    previousVibItem.PrescriptionOwnerUserRole ??
                    CodingSystems.TypeHealthcareProfessional.GetUserRoleFromTypeHealthcareProfessional(
                        previousVibItem?.M1ConvertedClone?.MsgInfo?.Sender?.Organisation?.HealthcareProfessional?.TypeHealthcareProfessional?.V);

                // Recall needs all three conditions: Rf enabled at the current institution, a
                // state machine that allows recall, and a caller who asked for it.
                if (institutionInformation.GetCurrentInstitution().RfEnabled &&
                    stateMachine.CanRecall &&
                    recallOldVibItem)
                {
                    // For a registration-only item the caller's reason is overwritten with Other.
                    // The new value stays in recallReason, so the draft-state selection below also
                    // sees a non-null reason.
                    if (Item.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly)
                    {
                        recallReason = RecallReasonCodes.Other;
                    }

                    // A null reason falls back to Other for the recall call only; the local
                    // recallReason variable stays null.
                    stateMachine.Recall(recallReason ?? RecallReasonCodes.Other);

                    // Used later in the pharmacy-change draft-state selection.
                    oldWasRecalled = true;
                }
                else
                {
                    // Without a recall, a predecessor still waiting for M1 is moved to NotInRf.
                    if (previousVibItem.CurrentState == VibItemStates.M1Pending)
                    {
                        previousVibItem.CurrentState = VibItemStates.NotInRf;
                    }

                    // The M1 document is always persisted for the predecessor; AllowUndo is added
                    // only in the cases below.
                    VibItemUpdateFlags vibItemUpdateFlags = VibItemUpdateFlags.PersistM1Document;

                    // AllowUndo applies to a registration-only predecessor with a discharge state,
                    // or to an imported predecessor that is a draft or that the current user may
                    // not change. Both operands of the single & are evaluated, with the same
                    // result as &&.
                    if ((previousVibItem.DischargeState != DischargeState.None & previousVibItem.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly) ||
                        (previousVibItem.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription &&
                        (previousVibItem.CurrentState == VibItemStates.Draft ||
                        !checkUserPrivilege.CanChangePrescriptions(userInformation.User, Item, patientLimitedInfo))))
                    {
                        vibItemUpdateFlags |= VibItemUpdateFlags.AllowUndo;
                    }

                    /* The recall flow requires the old vib-item to be saved up front, to avoid conflicts with
                     * the Recall function. In this case, however, where recallOldVibItem is false, the InVib value
                     * also needs to be set to false and saved.
                     */
                    if (CodingSystems.ReseptStatus.IsRecallable(previousVibItem.ReseptStatus) &&
                        previousVibItem.CurrentState == VibItemStates.InRf &&
                        !recallOldVibItem)
                    {
                        previousVibItem.InVib = false;
                    }

                    // The predecessor is written before the new item, so it is already stored when
                    // the new item is updated.
                    vibItemRepository.Update(previousVibItem, vibItemUpdateFlags);
                }

                // A sequential id is assigned here, and sharing the predecessor's HistoryGroupId
                // keeps both items in the same history chain.
                Item.Id = SequentialGuid.NewGuid();
                Item.HistoryGroupId = previousVibItem.HistoryGroupId;
            }

            Item.ItemSource = itemSource;
            // The role checked below is the predecessor's owner role, possibly filled in above.
            // Without a predecessor it is the current user's best role.
            string role = previousVibItem != null ? previousVibItem.PrescriptionOwnerUserRole : userInformation.User.GetBestRole();

            // A draft is created only when the user lacks the privilege to change without drafts,
            // is authenticated, and the item neither has Epj as its source nor is an incoming Epj
            // prescription; every other case takes the regular branch.
            if (!checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(userInformation.User, role, Item, patientLimitedInfo, previousVibItem?.CurrentState == VibItemStates.Draft) &&
                userInformation.IsUserAuthenticated &&
                Item.ItemSource != CodingSystems.ItemSource.Epj &&
                !Item.IsIncomingEpjResept)
            {
                Item.CurrentState = VibItemStates.Draft;
                // A draft keeps the predecessor's owner role, so ownership does not move to the
                // user who made the draft.
                Item.PrescriptionOwnerUserRole = previousVibItem != null ?
                    previousVibItem.PrescriptionOwnerUserRole :
                    Item.PrescriptionOwnerUserRole;

                // Computed from the draft state before it is reassigned below.
                bool draftIsOnImportChain = VibItemDraftStates.IsOnImportDraftChain(Item.CurrentDraftState);

                // An existing draft state that is not on the import chain is left unchanged.
                if (Item.CurrentDraftState == DraftStates.None ||
                    draftIsOnImportChain)
                {
                    // True for any explicit reason, including the Other forced above for
                    // registration-only items, as long as a predecessor exists.
                    if (recallReason != null && Item.PreviousVibItemId != Guid.Empty)
                    {
                        // Needed when the first branch did not run, for example when Item already
                        // had an Id, so previousVibItem is still null.
                        previousVibItem = previousVibItem ?? vibItemRepository.LoadVibItemById(Item.PreviousVibItemId, false, false, false);

                        // For a pharmacy change the tests are checked in order, and the first one
                        // that matches wins. A Recalled_primary predecessor keeps
                        // Recalled_primary. An import-draft or New_primary_transfer predecessor
                        // gives New_import_pharmacy_change. Otherwise, a predecessor that is in
                        // Vib or deleted, or a call without a recall request, gives
                        // New_primary_pharmacy_change, and anything else gives
                        // New_primary_transfer_pharmacy_change.
                        if (recallReason.Value == RecallReasonCodes.PharmacyChange)
                        {
                            Item.CurrentDraftState = 
                                ((previousVibItem.PrescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription || previousVibItem.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription) && Item.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly) && oldWasRecalled
                                    ? (draftIsOnImportChain ? DraftStates.Recalled_import : DraftStates.Recalled_primary) 
                                    : previousVibItem.CurrentDraftState == DraftStates.Recalled_primary 
                                        ? DraftStates.Recalled_primary 
                                        : VibItemDraftStates.IsImportDraft(previousVibItem.CurrentDraftState) || previousVibItem.CurrentDraftState == DraftStates.New_primary_transfer
                                            ? DraftStates.New_import_pharmacy_change
                                            : previousVibItem.InVib || !recallOldVibItem || previousVibItem.IsDeleted
                                                ? DraftStates.New_primary_pharmacy_change
                                                : DraftStates.New_primary_transfer_pharmacy_change;
                        }
                        else
                        {
                            /* These changes are considered to have originated locally from the user, and not from a
                             * electronic message. Hence the draft state should not contain import.
                             * If recallReason is None, it is a local change, and the draft state should be set to 
                             * TransferDraft/New_primary newly created document even though the previous document was an
                             * import draft chain document.
                             * If the previous document is a Recalled_primary document it means that the parent in the
                             * chain originates from a patient transfer, but it has later been recalled due to this
                             * change.  The new item is then (in principle) a transfer, and the draft state should
                             * remain as Recalled_primary.
                             */
                            Item.CurrentDraftState = recallReason.Value == RecallReasonCodes.None && previousVibItem.CurrentDraftState == DraftStates.Recalled_primary
                                    ? DraftStates.Recalled_primary
                                    : VibItemDraftStates.IsImportDraft(previousVibItem.CurrentDraftState) || previousVibItem.CurrentDraftState == DraftStates.New_primary_transfer
                                            ? DraftStates.New_primary
                                            : DraftStates.New_secondary;
                        }
                    }
                    else
                    {
                        // Without a usable reason, a brand-new item (no predecessor) becomes
                        // New_new, and a successor gets no draft state.
                        Item.CurrentDraftState = Item.PreviousVibItemId == Guid.Empty
                            ? DraftStates.New_new
                            : DraftStates.None;
                    }
                }

                // Electronic-or-printout drafts also pick up any delivery request already waiting
                // in the signing queue.
                if (Item.PrescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription)
                {
                    CopyDeliveryRequestFromSigningQueue();
                }
            }
            else
            {
                // The regular path clears draft bookkeeping and makes the current user's best role
                // the owner, even when a predecessor existed.
                Item.CurrentDraftState = DraftStates.None;
                Item.PreviousDraftCreatedBy = null;
                Item.PrescriptionOwnerUserRole = userInformation.User.GetBestRole();

                // Only the electronic, printout, electronic-or-printout and fax types wait for an
                // M1 message, with state M1Pending. Every other type goes straight to NotInRf.
                if (Item.PrescriptionType != CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription &&
                    Item.PrescriptionType != CodingSystems.PrescriptionType.ElectronicPrescription &&
                    Item.PrescriptionType != CodingSystems.PrescriptionType.PrintoutPrescription &&
                    Item.PrescriptionType != CodingSystems.PrescriptionType.FaxPrescription)
                {
                    Item.CurrentState = VibItemStates.NotInRf;
                }
                else
                {
                    Item.CurrentState = VibItemStates.M1Pending;

                    CopyDeliveryRequestFromSigningQueue();
                }
            }

            // Looked up by patient id; a null result counts as not admitted.
            PatientDischarge patientDischarge = patientDischargeRepository.Get(patientLimitedInfo.Id);
            bool patientIsAdmitted = patientDischarge?.IsActive == true && patientDischarge.Status == PatientDischargeStatus.Admitted;

            // The M1 document is skipped for imported items that are not in Vib and for admitted
            // patients. Drafts without a patient lock are allowed in every case.
            VibItemUpdateFlags updateFlags =
                (Item.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription && !Item.InVib) || patientIsAdmitted
                    ? VibItemUpdateFlags.AllowDraftWithoutPatientLock
                    : VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.AllowDraftWithoutPatientLock;

            vibItemRepository.Update(Item, updateFlags, false, patientIsAdmitted);

            // Reloading replaces Item with the stored version, so the checks below, and any later
            // caller of Item, see the persisted state.
            Item = vibItemRepository.LoadVibItemById(Item.Id, false, false, false);
            
            // The Lib update runs when the user may change prescriptions or when server
            // configuration does not require approval of draft prescriptions.
            if (checkUserPrivilege.CanChangePrescriptions(userInformation.User, Item, patientLimitedInfo, userInformation.IsUserAuthenticated) ||
                !serverConfiguration.DraftPrescriptionsRequireApproval)
            {
                // Only unlocked Lib items that are neither vaccines nor imported prescriptions
                // affect the patient's Lib version.
                if (Item.IsLib && !Item.IsVaccine && Item.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription && !Item.PrescriptionProperties.IsLocked)
                {
                    // Skipped only when the item is both Epj-cancelled and registration-only; the
                    // types are compared by their V value.
                    if (Item.EpjStatus != EpjStatus.Cancelled || !(Item.PrescriptionType.V == CodingSystems.PrescriptionType.RegistrationOnly.V))
                    {
                        patientRepository.SetPatientLibUpdated(Item.PatientId, Item.PrescriptionProperties.PrescriptionVersionId);
                    }
                }
            }
        }

        /// <summary>
        /// Copy deliverAgentId and EkspAnm properties from signing item (if found).
        /// Required to get the exporeded-flags on the new vibitem. If the flag is set in the signing item, the
        /// user will be asked to confirm the change, and this should result in the old signing item is discarded and
        /// the new one is processed. 
        /// </summary>
        private void CopyDeliveryRequestFromSigningQueue()
        {
            // The signing queue is scoped to the item's patient before its items are read, so only
            // that patient's queue is scanned.
            signingQueueManager.SetPatient(Item.PatientId);
            foreach (QueueItem queueItem in signingQueueManager.GetItems())
            {
                // Queue items without an M1 item id, and ids whose item no longer loads, are
                // skipped.
                if (queueItem.M1VibItemId != Guid.Empty)
                {
                    VibItem vibItem = vibItemRepository.LoadVibItemById(queueItem.M1VibItemId, false);
                    if(vibItem == null)
                    {
                        continue;
                    }
                    // The first queue item carrying an EkspAnm wins; the return below stops the
                    // scan, so later queue items are ignored.
                    EkspAnm ekspAnm = vibItem.Prescription.EkspAnm;
                    if (ekspAnm != null)
                    {
                        // The state machine is chosen for the current Item, whose state was just
                        // set to Draft or M1Pending, so that state's rules decide. A disallowed
                        // request throws with the queue item's id.
                        IStateMachineActions stateMachine = stateMachineProvider.GetStateMachineForItem(Item);
                        if (!stateMachine.CanSetDeliveryRequest)
                        {
                            throw new VibItemDeliveryRequestException(queueItem.M1VibItemId);
                        }
                        stateMachine.SetDeliveryRequest(ekspAnm, vibItem.DeliveryAgentId);
                        return;
                    }
                }
            }
        }

        public override void ProcessM8(Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription)
        {
            // A paper prescription goes to NotInRf, and any other goes to InRf. Either way the
            // item leaves Vib and is persisted before the message is dispatched.
            Item.CurrentState = paperPrescription ? VibItemStates.NotInRf : VibItemStates.InRf;
            Item.InVib = false;
            vibItemRepository.Update(Item, VibItemUpdateFlags.PersistM1Document);

            // M8 and M81 messages take separate processing paths with identical arguments.
            if (!isM81)
            {
                processUtleveringAction.ProcessUtleveringM8(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
            else
            {
                processUtleveringAction.ProcessUtleveringM81(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }

            // A second update runs only when a dispensing is present and it is not an annulment
            // (Annullering).
            if (utlevering != null && !utlevering.Annullering)
            {
                vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, true);
            }
        }

        public override void Change(BasePrescriptionData vibItemData, IPrescribableObject prescribableObject)
        {
            // Applies the change to the current Item through the shared change action.
            changeAction.Change(Item, vibItemData, prescribableObject);
        }

        public override void SetDeliveryRequest(EkspAnm ekspAnm, Guid? deliveryAgentId)
        {
            // Delegates to the shared action for the current Item. The same path is reached from
            // CopyDeliveryRequestFromSigningQueue when the item's state machine is of this type.
            setDeliveryRequestAction.SetDeliveryRequest(Item, ekspAnm, deliveryAgentId);
        }

        public override void RemoveDeliveryRequest()
        {
            // Removal also goes through the shared action, with the current Item.
            setDeliveryRequestAction.RemoveDeliveryRequest(Item);
        }
    }
}
