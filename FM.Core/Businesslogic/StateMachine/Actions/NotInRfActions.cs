/*
 * Handles the operations allowed for an item in the NotInRf state, mixing direct state changes and
 * repository saves with calls to injected action objects. OnItemChanged recomputes the permission
 * flags from the item, its previous item, the current user and the server configuration, so it
 * depends on Item already being set. ProcessM6, ProcessM8 and ProcessSisteUtlevering first move
 * the item to a new state and save it. They then hand it to the processing action and save again
 * when delivery data was given. ProcessM7 ends by calling SetToRecalledRf, which accepts only an
 * item that is still in NotInRf.
 */
using System;
using VALMEBEX.Common;
using FM.Common;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M96.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Core.Businesslogic.Resept;
using VibItem = FM.Common.DataModel.VibItem;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    public class NotInRfActions : ActionsBase
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IImportToVibAction importAction;
        private readonly IRemoveAction removeAction;
        private readonly IProcessUtleveringAction processUtleveringAction;
        private readonly IProcessM7Action processM7Action;
        private readonly IUserInformation userInformation;
        private readonly IUserRepository userRepository;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IPatientRepository patientRepository;

        public NotInRfActions(IVibItemRepository vibItemRepository, IImportToVibAction importAction, IRemoveAction removeAction, IProcessUtleveringAction processUtleveringAction,
            IProcessM7Action processM7Action, IUserInformation userInformation, IReseptStopper reseptStopper, IClock clock, ICheckUserPrivilege checkUserPrivilege,
            IUserRepository userRepository, IServerConfiguration serverConfiguration, IPatientRepository patientRepository, IMailSender mailSender,
            IProcessM5Action processM5Action, IManageAuditTrail auditManager, IInstitutionInformation institutionInformation)
            : base(vibItemRepository, userInformation, reseptStopper, clock, checkUserPrivilege, patientRepository, userRepository, mailSender, serverConfiguration, processM5Action,
            auditManager, institutionInformation)
        {
            this.vibItemRepository = vibItemRepository;
            this.processM7Action = processM7Action;
            this.userInformation = userInformation;
            this.removeAction = removeAction;
            this.processUtleveringAction = processUtleveringAction;
            this.importAction = importAction;
            this.userRepository = userRepository;
            this.serverConfiguration = serverConfiguration;
            this.patientRepository = patientRepository;
        }

        public override void OnItemChanged()
        {
            CanSetToInRf = true;
            CanProcessM7 = true;
            CanProcessM6 = true;
            CanProcessM8 = true;
            CanSetToRecalledRf = true;
            // Import is blocked only for an unsaved item (empty Id) whose converted M1 clone is
            // already stored as another item's message. A saved item, or an item with no clone,
            // may always be imported.
            CanImportToVib = Item.Id != Guid.Empty || Item.M1ConvertedClone == null ||
                vibItemRepository.LoadVibItemByMessageId(Item.M1ConvertedClone.Id, false, false, false) == null;

            // Reject and Accept are always set together from one privilege check. When the item is
            // neither proposed for seponering nor a draft recall, both keep whatever value they
            // had before. The seponering path also needs AuthoringInfo, because the last editor is
            // looked up through GetUser.
            if (Item?.AuthoringInfo != null && Item.PrescriptionProperties.IsProposedToSeponate)
            {
                CanReject = CanAccept = checkUserPrivilege.CanApproveRejectSeponeringProposal(userInformation.User, userInformation.IsUserAuthenticated,
                serverConfiguration.LocalOrganizationIsDentist, Item, patientRepository.GetPatientLimitedInfoById(Item.PatientId), GetUser(Item.AuthoringInfo.LastEditedBy));
            }
            else if (Item.PrescriptionProperties.IsDraftRecall)
            {
                CanReject = CanAccept = checkUserPrivilege.CanApproveRejectRecallProposal(userInformation.User, Item.PrescriptionOwnerUserRole, serverConfiguration.LocalOrganizationIsDentist, userInformation.IsUserAuthenticated);
            }

            CanRemove = true;
            // Renewal requires that no public M1 document exists and that the item is not
            // RegistrationOnly. Imported prescriptions from an M25 source are also excluded.
            CanRenew = Item.PublicM1DocumentId == null &&
                       Item.PrescriptionType != PrescriptionType.RegistrationOnly &&
                       !(Item.PrescriptionType == PrescriptionType.ImportedPrescription && // NFOR-33137, don't allow FSE renewal of FSE PasientImportElementer (from M25)
                         ItemSource.FromM25(Item.ItemSource));

            // This is false only for a RegistrationOnly item that has a previous item id. Only
            // that case goes into the block below, which decides from the previous item.
            CanRenewWithChange = Item.PrescriptionType != PrescriptionType.RegistrationOnly || Item.PreviousVibItemId == Guid.Empty;

            if (!CanRenewWithChange)
            {
                VibItem previousVibItem = vibItemRepository.LoadVibItemById(Item.PreviousVibItemId, false, true, true);
                if (previousVibItem != null)
                {
                    // For example, a previous item in InRf with status UnderEkspedering and
                    // NotRecalledInRF true fails the last clause. It therefore does not count as
                    // active in RF, and renewal with change stays possible unless that item is in
                    // an M5 state. A blank or missing status also does not count as active.
                    var previousVibInRf = (previousVibItem.CurrentState == VibItemStates.InRf || previousVibItem.CurrentState == VibItemStates.Draft)
                                          && !previousVibItem.PrescriptionProperties.IsDraftRecall
                                          && previousVibItem.ReseptStatus != null && !string.IsNullOrWhiteSpace(previousVibItem.ReseptStatus.V)
                                          // Uavsluttet offentlig resept or Under ekspedering
                                          && (previousVibItem.ReseptStatus != ReseptStatus.ReseptAvsluttet || serverConfiguration.EReseptV25)
                                          && (previousVibItem.ReseptStatus != ReseptStatus.UnderEkspedering || !previousVibItem.NotRecalledInRF);
                    bool previousVibInM5State = previousVibItem.CurrentState == VibItemStates.M5Failed ||
                                                previousVibItem.CurrentState == VibItemStates.M5Pending;

                    // Renewal with change is refused while the previous item is still active in
                    // RF, or is waiting for or has failed M5 processing.
                    CanRenewWithChange = !previousVibInM5State && !previousVibInRf;
                }
                else
                {
                    // If the previous item cannot be loaded, renewal with change is allowed.
                    CanRenewWithChange = true;
                }
            }

            CanUndo = Item.CanUndo;
        }

        private User GetUser(Guid userId)
        {
            // An empty id returns null without asking the repository.
            return userId != Guid.Empty ? userRepository.GetUserByUserId(userId) : null;
        }

        public override void SetToInRf()
        {
            Item.CurrentState = VibItemStates.InRf;

            // Any prescription type other than electronic or imported is turned into
            // ElectronicPrescription before the item is saved in its new state.
            if (Item.PrescriptionType != PrescriptionType.ElectronicPrescription &&
                Item.PrescriptionType != PrescriptionType.ImportedPrescription)
            {
                Item.PrescriptionType = PrescriptionType.ElectronicPrescription;
            }
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true);
        }

        public override void ProcessM7(MsgHead message, Guid messageDocumentId)
        {
            processM7Action.ProcessM7(message, Item);
            // The M7 message is registered against the item only after it has been processed.
            // SetToRecalledRf is then called with nulls, so it skips M5 processing and saves with
            // no update flags.
            vibItemRepository.RegisterMessage(Item.Id, messageDocumentId, MessageType.MessageTypeM7().V);
            SetToRecalledRf(null, null, null);
        }

        public override void SetToRecalledRf(MsgHead m5MsgHead, Tilbakekalling m96RecallInfo, string newReseptId)
        {
            if (Item.CurrentState == VibItemStates.NotInRf)
            {
                var vibItemUpdateFlags = VibItemUpdateFlags.None;
                Item.CurrentState = VibItemStates.RecalledRf;
                // Either an M5 header or M96 recall info is enough to run the base class's M5
                // processing. It also sets the flag that makes Update persist the M5 document.
                if (m5MsgHead != null || m96RecallInfo != null)
                {
                    ProcessM5(m5MsgHead, m96RecallInfo, newReseptId);
                    vibItemUpdateFlags = VibItemUpdateFlags.PersistM5Document;
                }
                vibItemRepository.Update(Item, vibItemUpdateFlags, true);
                return;
            }
            // An item in any other state is rejected without being saved.
            throw new ArgumentException(string.Format("SetToRecalledRf can only be called for item in NotInRf state, state is '{0}'", Item.CurrentState));
        }

        public override void ProcessM8(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription)
        {
            // A paper prescription stays in NotInRf and any other moves to InRf. The state is
            // saved before the processing action runs.
            Item.CurrentState = paperPrescription ? VibItemStates.NotInRf : VibItemStates.InRf;
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true);
            if (!isM81)
            {
                processUtleveringAction.ProcessUtleveringM8(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
            else
            {
                processUtleveringAction.ProcessUtleveringM81(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
            if (utlevering != null)
            {
                // This second save runs only when delivery data was passed. Unlike the other
                // handlers, it passes an extra true argument.
                vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, true);
            }
        }

        public override void ProcessM6(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId)
        {
            Item.CurrentState = VibItemStates.InRf;
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true);
            processUtleveringAction.ProcessUtleveringM6(Item, messageDocumentId, utlevering, m10UtleveringId);
            if (utlevering != null)
            {
                vibItemRepository.Update(Item, VibItemUpdateFlags.None, true);
            }
        }

        public override void ProcessSisteUtlevering(Guid sisteUtleveringDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringsId)
        {
            Item.CurrentState = VibItemStates.InRf;
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true);
            processUtleveringAction.ProcessSisteUtlevering(Item, sisteUtleveringDocumentId, utlevering, m10UtleveringsId);
            if (utlevering != null)
            {
                vibItemRepository.Update(Item, VibItemUpdateFlags.None, true);
            }
        }

        public override void ImportToVib(Guid? responsibleDoctorId, bool dataAddedDuringImport)
        {
            // An undo checkpoint is set before importing. Item is then replaced with the object
            // the import action returns, so later calls work on the imported item.
            vibItemRepository.SetUndoCheckPoint(Item.Id);
            Item = importAction.ImportToVib(responsibleDoctorId, Item, dataAddedDuringImport);
        }

        public override void Remove()
        {
            removeAction.Remove(Item);
        }

        public override void Discard(string reason)
        {
            // Item is replaced by the object the repository returns from the discard.
            Item = vibItemRepository.Discard(Item.Id, reason, false);
        }
    }
}
