/*
 * Decides what may be done to a prescription item while it is in the draft state, and carries out
 * those draft-state actions. The constructor sets default capability flags, and OnItemChanged
 * recomputes most of them from the current Item, its author and the active user's privileges.
 * Simple actions hand the Item to an injected action service and then call
 * UpdateMailMessageToDoctor. Accept, ImportToVib and Recall set the Item's CurrentState,
 * CurrentDraftState and VIB flags themselves and persist them through vibItemRepository. Accept
 * can also update the previous item in the history chain. Each of these three ends by marking the
 * patient's library as updated when the resulting item is a non-vaccine, unlocked library item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.Framework;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.MailBox;
using FM.Core.Repositories;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;
using FM.Core.Exceptions;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    /// <summary>
    /// Action implementation for the Draft state.
    /// </summary>
    public class DraftActions : ActionsBase
    {
        /// <summary>
        /// Several dependencies are also handed to the base constructor but are kept here as well;
        /// checkUserPrivilege, used throughout, is not declared in this class and is reached
        /// through the base class.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;
        private readonly IChangeAction changeAction;
        private readonly ISendM1Action sendM1Action;
        private readonly IUserInformation userInformation;
        private readonly ISetDeliveryRequestAction setDeliveryRequestAction;
        private readonly ISetToPrintedAction setToPrintedAction;
        private readonly IPatientRepository patientRepository;
        private readonly IUserRepository userRepository;
        private readonly IProcessUtleveringAction processUtleveringAction;
        private readonly IMailReader mailReader;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery;
        private readonly IPackageInformationBuilder packageInformationBuilder;
        /// <summary>
        /// Used only by ImportToVib, to clone the prescription for renewal when package information
        /// is needed.
        /// </summary>
        private readonly Common.ClientServerApi.IWcfVibService vibService;
        /// <summary>
        /// Supplies the timestamp written as RecalledRfDate in Recall.
        /// </summary>
        private readonly IClock clock;
        /// <summary>
        /// Used only by Recall, which first sets the patient on the queue and then adds the recall
        /// to it.
        /// </summary>
        private readonly ISigningQueueManager signingQueueManager;
        private readonly IServerConfiguration serverConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="DraftActions"/> class.
        /// </summary>
        /// <param name="sendM1Action"></param>
        /// <param name="userInformation"></param>
        /// <param name="vibItemRepository"></param>
        /// <param name="changeAction"></param>
        /// <param name="setDeliveryRequestAction"></param>
        /// <param name="setToPrintedAction"></param>
        /// <param name="mailSender"></param>
        /// <param name="patientRepository"></param>
        /// <param name="userRepository"></param>
        /// <param name="processUtleveringAction"></param>
        /// <param name="reseptStopper"></param>
        /// <param name="clock"></param>
        /// <param name="checkUserPrivilege"></param>
        /// <param name="mailReader"></param>
        /// <param name="stateMachineProvider"></param>
        /// <param name="renewPrescriptionBasedOnDelivery"></param>
        /// <param name="packageInformationBuilder"></param>
        /// <param name="vibService"></param>
        /// <param name="signingQueueManager"></param>
        /// <param name="serverConfiguration"></param>
        /// <param name="processM5Action"></param>
        /// <param name="auditManager"></param>
        /// <param name="institutionInformation"></param>
        public DraftActions(ISendM1Action sendM1Action, IUserInformation userInformation, IVibItemRepository vibItemRepository, 
            IChangeAction changeAction, ISetDeliveryRequestAction setDeliveryRequestAction, ISetToPrintedAction setToPrintedAction, IMailSender mailSender, 
            IPatientRepository patientRepository, IUserRepository userRepository, IProcessUtleveringAction processUtleveringAction, IReseptStopper reseptStopper, 
            IClock clock, ICheckUserPrivilege checkUserPrivilege, IMailReader mailReader, IStateMachineProvider stateMachineProvider, IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery,
            IPackageInformationBuilder packageInformationBuilder, Common.ClientServerApi.IWcfVibService vibService, ISigningQueueManager signingQueueManager, IServerConfiguration serverConfiguration, IProcessM5Action processM5Action, 
            IManageAuditTrail auditManager, IInstitutionInformation institutionInformation)
            : base(vibItemRepository, userInformation, reseptStopper, clock, checkUserPrivilege, patientRepository, userRepository, mailSender, serverConfiguration, processM5Action, auditManager, institutionInformation)
        {
            this.sendM1Action = sendM1Action;
            this.userInformation = userInformation;
            this.setToPrintedAction = setToPrintedAction;
            this.patientRepository = patientRepository;
            this.userRepository = userRepository;
            this.processUtleveringAction = processUtleveringAction;
            this.vibItemRepository = vibItemRepository;
            this.changeAction = changeAction;
            this.setDeliveryRequestAction = setDeliveryRequestAction;
            this.mailReader = mailReader;
            this.stateMachineProvider = stateMachineProvider;
            this.renewPrescriptionBasedOnDelivery = renewPrescriptionBasedOnDelivery;
            this.packageInformationBuilder = packageInformationBuilder;
            this.vibService = vibService;
            this.clock = clock;
            this.signingQueueManager = signingQueueManager;
            this.serverConfiguration = serverConfiguration;
            // These are defaults for a freshly created instance. OnItemChanged later overwrites
            // CanAccept, CanReject, CanRecall, CanRenew, CanRenewWithChange, CanChange and
            // CanUndo, but it never touches CanSendM1, CanSetToPrinted, CanSetDeliveryRequest or
            // CanProcessM8.
            CanSendM1 = true;
            CanChange = true;
            CanUndo = true;
            // The chained assignment sets both flags to false, so a draft cannot be accepted or
            // rejected until OnItemChanged has evaluated the privileges.
            CanReject = CanAccept = false;
            CanSetToPrinted = true;
            CanSetDeliveryRequest = true;
            CanProcessM8 = true;
            CanRenew = false;
            CanRenewWithChange = false;

        }

        /// <summary>
        /// Call this method whenever an item has been changed
        /// </summary>
        public override void OnItemChanged()
        {
            // With no Item or no AuthoringInfo, nothing is recomputed, and the flags keep whatever
            // values they last had (the constructor defaults on first use).
            if (Item?.AuthoringInfo != null)
            {

                //Determine who created the draft
                User draftAuthor = null;
                // The patient's limited info is needed only by the recall-privilege check just
                // below.
                PatientLimitedInfo draftPatient = patientRepository.GetPatientLimitedInfoById(Item.PatientId);
                string draftUserRole = Item.PrescriptionOwnerUserRole;
                // The author is LastEditedBy when it is set, otherwise LastChangeMadeByUserId,
                // otherwise Guid.Empty. For example, if LastEditedBy is empty and
                // LastChangeMadeByUserId is U, the author id is U.
                var draftAuthorId = Item.AuthoringInfo.LastEditedBy != Guid.Empty
                    ? Item.AuthoringInfo.LastEditedBy
                    : Item.AuthoringInfo.LastChangeMadeByUserId != Guid.Empty
                        ? Item.AuthoringInfo.LastChangeMadeByUserId
                        : Guid.Empty;
                // When no author id can be found, draftAuthor stays null, and that null is what
                // the approve/reject privilege checks receive.
                if (draftAuthorId != Guid.Empty)
                {
                    draftAuthor = userRepository.GetUserByUserId(draftAuthorId);
                }

                //Determine if the active user is allowed to propose recall
                bool canProposeRecall = checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(userInformation.User, userInformation.IsUserAuthenticated, draftUserRole, Item.Atc, Item.HasRefusjon, Item.RequiresDrugAuthorization, draftPatient, VibItemStates.IsDraftImport(Item.CurrentState, Item.CurrentDraftState, Item.PrescriptionType));

                //Update the result
                CanAccept = checkUserPrivilege.CanApproveRejectDraft(userInformation.User, draftAuthor, serverConfiguration.LocalOrganizationIsDentist, Item, userInformation.IsUserAuthenticated, false);
                // Reject uses the same privilege check as accept, with the last argument set to
                // true instead of false.
                CanReject = checkUserPrivilege.CanApproveRejectDraft(userInformation.User, draftAuthor, serverConfiguration.LocalOrganizationIsDentist, Item, userInformation.IsUserAuthenticated, true);
                // Even when the privilege check denies rejecting, reject is granted if the active
                // user is the author, or if the item can be undone and is not a nurse's draft of
                // the electronic-or-printout type. Example: a nurse, a draft, type
                // ElectronicOrPrintoutPrescription and CanUndo true gives (false OR false), so
                // reject is not granted by the undo clause; with type PrintoutPrescription the
                // same case grants it.
                if (!CanReject && (draftAuthor?.Id == userInformation.UserId || draftAuthorId == userInformation.UserId || (Item.CanUndo && (!(userInformation.User.Role.Contains("Nurse") && Item.IsDraft) || Item.PrescriptionType != CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription))))
                {
                    // This branch is entered only when CanReject is false, so the assignment
                    // always sets it to true.
                    CanReject = CanReject == false;
                }
                // Recall requires all of the following: an imported prescription; a non-blank
                // ReseptStatus other than Tilbakekalt; either no pending draft recall proposal or
                // a user who may propose one; ReseptAvsluttet only when EReseptV25 is on; and
                // UnderEkspedering only when NotRecalledInRF is false. Example: an imported item
                // with status UnderEkspedering and NotRecalledInRF true cannot be recalled.
                CanRecall = (!Item.PrescriptionProperties.IsDraftRecall || canProposeRecall) && Item.ReseptStatus != null && !string.IsNullOrWhiteSpace(Item.ReseptStatus.V) && Item.ReseptStatus != CodingSystems.ReseptStatus.Tilbakekalt  && Item.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription && (Item.ReseptStatus != CodingSystems.ReseptStatus.ReseptAvsluttet || serverConfiguration.EReseptV25) && (Item.ReseptStatus != CodingSystems.ReseptStatus.UnderEkspedering || !Item.NotRecalledInRF);
                // Renew and renew-with-change are offered only for imported items outside the
                // import draft chain. CanChange on the next line is the same rule with the type
                // test reversed, so no item outside that chain can both be changed and be renewed.
                CanRenew = CanRenewWithChange = Item.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription && !VibItemDraftStates.IsOnImportDraftChain(Item.CurrentDraftState);
                CanChange = Item.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription && !VibItemDraftStates.IsOnImportDraftChain(Item.CurrentDraftState);
                // Undo availability is taken directly from the item.
                CanUndo = Item.CanUndo;
            }
        }

        /// <summary>
        /// Sets this item to printed status
        /// </summary>
        public override void SetToPrinted()
        {
            // After the printed state is applied, the mail message to the doctor is refreshed;
            // Change and SendM1 follow the same two-step pattern.
            setToPrintedAction.SetToPrinted(Item);
            UpdateMailMessageToDoctor();
        }

        /// <summary>
        /// Change this item and save
        /// </summary>
        /// <param name="vibItemData"></param>
        /// <param name="prescribableObject"></param>
        public override void Change(BasePrescriptionData vibItemData, IPrescribableObject prescribableObject)
        {
            changeAction.Change(Item, vibItemData, prescribableObject);
            UpdateMailMessageToDoctor();
        }

        /// <summary>
        /// Accepts this prescription. 
        /// </summary>
        /// <param name="responsibleDoctorId">the desired value for "IAmResponsibleDoctor"</param>
        public override void Accept(Guid? responsibleDoctorId = null, bool explicitAccept = true)
        {
            // The owner role is set before any state changes, so that a previous item waiting for
            // M5 receives the same role as this item.
            UpdatePrescriptionOwnerUserRole();
            // The original draft state is captured here because both branches below reset
            // CurrentDraftState before it is tested again.
            var previousDraftState = this.Item.CurrentDraftState;

            //M1Mottak handling
            if (Item.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription && VibItemDraftStates.IsLinkDraft(previousDraftState))
            {
                // Clears the draft state to the enum's zero value, which takes the item out of the
                // link-draft chain.
                Item.CurrentDraftState = (DraftStates)0;

                // The state comes from ReseptStatus: Tilbakekalt gives RecalledRf, any other
                // non-blank status gives InRf, and a null or blank status gives NotInRf. The same
                // mapping is repeated in the general path, for the previous item, and in
                // ImportToVib.
                if (Item.ReseptStatus != null && !string.IsNullOrWhiteSpace(Item.ReseptStatus.V))
                {
                    Item.CurrentState = Item.ReseptStatus == CodingSystems.ReseptStatus.Tilbakekalt ? VibItemStates.RecalledRf : VibItemStates.InRf;
                }
                else
                {
                    //Returning draft, make sure it can be sent to resept
                    Item.CurrentState = VibItemStates.NotInRf;
                }

                
                // An undo checkpoint is recorded before the update. This link-draft path is the
                // only accept path that sets one explicitly.
                vibItemRepository.SetUndoCheckPoint(Item.Id);
                // Accepting explicitly allows undo; an implicit accept (explicitAccept false)
                // saves with no update flags.
                vibItemRepository.Update(Item, explicitAccept ? VibItemUpdateFlags.AllowUndo : VibItemUpdateFlags.None, true, true, true);
                UpdateMailMessageToDoctor();

                // has library generator been flagged to generate library?
                if (Item.IsLib && !Item.IsVaccine && !Item.PrescriptionProperties.IsLocked)
                {
                    // The item is reloaded so that the patient id and PrescriptionVersionId passed
                    // on come from the stored copy, not from the in-memory Item.
                    VibItem vibItem = vibItemRepository.LoadVibItemById(Item.Id, false, false);
                    patientRepository.SetPatientLibUpdated(vibItem.PatientId, vibItem.PrescriptionProperties.PrescriptionVersionId, false);
                }

                // The early return skips the general accept path, so in this branch IsMerged is
                // not reset and the previous item is not touched.
                return;
            }

            // The four sendable prescription types move to M1Pending and keep their draft state;
            // only other types get the ReseptStatus mapping and the draft-state reset.
            if (Item.PrescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription || Item.PrescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription ||
                Item.PrescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription || Item.PrescriptionType == CodingSystems.PrescriptionType.FaxPrescription)
            {
                Item.CurrentState = VibItemStates.M1Pending;
            } else
            {
                if (Item.ReseptStatus != null && !string.IsNullOrWhiteSpace(Item.ReseptStatus.V))
                {
                    Item.CurrentState = Item.ReseptStatus == CodingSystems.ReseptStatus.Tilbakekalt ? VibItemStates.RecalledRf : VibItemStates.InRf;
                }
                else
                {
                    //Returning draft, make sure it can be sent to resept
                    Item.CurrentState = VibItemStates.NotInRf;
                }

                // The reset happens only after the state has been chosen; previousDraftState still
                // holds the old value for the renewal test below.
                Item.CurrentDraftState = (DraftStates)0;

                // If renewal of imported item - update the previous item
                if (VibItemDraftStates.IsImportDraftToRenewal(previousDraftState) &&
                    !VibItemDraftStates.RequiresRecallOfPrevious(previousDraftState, Item.PrescriptionType))
                {
                    // If the previous item is not found, the renewal bookkeeping is skipped
                    // silently and the accept continues.
                    var previous = vibItemRepository.LoadVibItemById(Item.PreviousVibItemId, false, false);
                    if (previous != null)
                    {
                        if (previous.ReseptStatus != null && !string.IsNullOrWhiteSpace(previous.ReseptStatus.V))
                        {
                            previous.CurrentState = previous.ReseptStatus == CodingSystems.ReseptStatus.Tilbakekalt ? VibItemStates.RecalledRf : VibItemStates.InRf;
                        }
                        else
                        {
                            //Returning draft, make sure it can be sent to resept
                            previous.CurrentState = VibItemStates.NotInRf;
                        }

                        // Performs the import-time mail handling for the previous item, as
                        // ImportToVib does for its own item.
                        mailReader.ReadWhenImporting(previous.PatientId, previous.Id);

                        // InstitutedBy is filled only when it is still empty. A health person is
                        // preferred over an organisation, and it stays null if neither is present.
                        if (previous.Prescription?.Instituert != null && previous.PrescriptionProperties.InstitutedBy == null)
                        {
                            var instituert = previous.Prescription.Instituert;
                            if (instituert.Helseperson != null)
                            {
                                previous.PrescriptionProperties.InstitutedBy = new InstitutedBy(instituert.Helseperson);
                            }
                            else if (instituert.Organisasjon != null)
                            {
                                previous.PrescriptionProperties.InstitutedBy = new InstitutedBy(instituert.Organisasjon);
                            }
                        }

                        
                        // The previous item leaves the VIB and stops being the head of the history
                        // chain; ImportToVib sets both flags the opposite way for the item it
                        // imports.
                        previous.IsHeadOfHistoryChain = false;
                        previous.InVib = false;
                        previous.TreatmentStop = null;
                        previous.MergeDate = null;
                        previous.IsMerged = false;
                        // The responsible doctor given to Accept is stored on the previous item in
                        // this path, not on the Item being accepted.
                        previous.PrescriptionProperties.ResponsibleDoctorId = responsibleDoctorId;
                        var previousUpdateFlags = explicitAccept ? VibItemUpdateFlags.AllowUndo : VibItemUpdateFlags.None;

                        vibItemRepository.Update(previous, previousUpdateFlags);
                    }
                }
            }

            // Every accept that reaches this point clears the merged flag before saving.
            Item.IsMerged = false;
            var updateFlags = explicitAccept ? VibItemUpdateFlags.AllowUndo : VibItemUpdateFlags.None;
            // Same undo rule as for the previous item: AllowUndo only when the accept is explicit.
            vibItemRepository.Update(Item, updateFlags, true, false, true);

            UpdateMailMessageToDoctor();

            // has library generator been flagged to generate library?
            if (Item.IsLib && !Item.IsVaccine && !Item.PrescriptionProperties.IsLocked)
            {
                // Reloaded for the same reason as in the link-draft branch above: the library flag
                // uses the stored version id.
                VibItem vibItem = vibItemRepository.LoadVibItemById(Item.Id, false, false);
                patientRepository.SetPatientLibUpdated(vibItem.PatientId, vibItem.PrescriptionProperties.PrescriptionVersionId, false);
            }
        }

        /// <summary>
        /// Updates the prescription owner user role on this item and on the item being recalled.
        /// </summary>
        private void UpdatePrescriptionOwnerUserRole()
        {
            // The active user's best role becomes the prescription owner role.
            this.Item.PrescriptionOwnerUserRole = this.userInformation.User.GetBestRole();

            // update PrescriptionOwnerUserRole on item being recalled
            VibItem previousVibItem = this.Item.PreviousVibItemId != Guid.Empty
                                          ? this.vibItemRepository.LoadVibItemById(this.Item.PreviousVibItemId, false, false)
                                          : null;

            // The role is copied only when the previous item is waiting for its M5 (recall);
            // previous items in any other state, and a missing previous id, are left alone.
            if (previousVibItem != null &&
                previousVibItem.CurrentState == VibItemStates.M5Pending)
            {
                previousVibItem.PrescriptionOwnerUserRole = this.Item.PrescriptionOwnerUserRole;
                // Saved with AllowUndo, so undoing can revert the role change together with the
                // accept.
                vibItemRepository.Update(previousVibItem, VibItemUpdateFlags.AllowUndo, true);
            }
        }

        /// <summary>
        /// Proceeds to send this item as an M1 message
        /// </summary>
        public override void SendM1()
        {
            sendM1Action.SendM1(Item, true, null);
            UpdateMailMessageToDoctor();
        }

        /// <summary>
        /// Sets an item to delivery request status or proceeds to send an M1 message if the item is not ready as a delivery request.
        /// </summary>
        /// <param name="ekspAnm"></param>
        /// <param name="deliveryAgentId"></param>
        public override void SetDeliveryRequest(EkspAnm ekspAnm, Guid? deliveryAgentId)
        {
            // Delivery request handling is delegated entirely; unlike the other actions, neither
            // this method nor RemoveDeliveryRequest refreshes the mail message to the doctor.
            setDeliveryRequestAction.SetDeliveryRequest(Item, ekspAnm, deliveryAgentId);
        }

        /// <summary>
        /// Removes the item as a delivery request, and sets the state to draft agein.
        /// </summary>
        public override void RemoveDeliveryRequest()
        {
            setDeliveryRequestAction.RemoveDeliveryRequest(Item);
        }

        /// <summary>
        /// Handles incomming processings of the delivery report, which allows the item to be delivered to a requisitioner.
        /// </summary>
        /// <param name="messageDocumentId"></param>
        /// <param name="utlevering"></param>
        /// <param name="m10UtleveringId"></param>
        public override void ProcessM6(Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId)
        {
            // M6 is processed only for imported prescriptions.
            if (Item.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription)
            {
                processUtleveringAction.ProcessUtleveringM6(Item, messageDocumentId, utlevering, m10UtleveringId);
            }
            else
            {
                // Any other type raises NoTransitionForActionException, carrying the action name,
                // this class's name and the item's RfId.
                throw new NoTransitionForActionException("ProcessM6", GetType().FullName, Item.RfId);
            }
        }

        /// <summary>
        /// Handles incomming processings of the last reported delivery. Or, if M8.1, handles processing of the list of deliveries.
        /// </summary>
        /// <param name="messageDocumentId"></param>
        /// <param name="utlevering"></param>
        /// <param name="m10UtleveringId"></param>
        /// <param name="isM81">Is this actually an M8.1?</param>
        /// <param name="paperPrescription"></param>
        public override void ProcessM8(Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription)
        {
            // Don't update if draft is a pending import, in which case the undo-check point should be preserved (this makes sure the RF ID doesn't change when a pending import item gets back a delivery)
            if (paperPrescription || (Item.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription && Item.CurrentDraftState != DraftStates.PendingImport))
            {
                // Paper prescriptions always go to NotInRf. Other items go to InRf only when they
                // are not imported and not a PendingImport draft; otherwise the state is not saved
                // here at all. Example: a non-paper imported draft keeps its state and undo
                // checkpoint but still has its delivery processed below.
                Item.CurrentState = (paperPrescription ? VibItemStates.NotInRf : VibItemStates.InRf);
                vibItemRepository.Update(Item, VibItemUpdateFlags.None);
            }


            // The flag decides between processing a single delivery (M8) and a list of deliveries
            // (M8.1); both receive the paperPrescription flag.
            if (!isM81)
            {
                processUtleveringAction.ProcessUtleveringM8(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
            else
            {
                processUtleveringAction.ProcessUtleveringM81(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
        }

        /// <summary>
        /// Imports this item into the VIB. 
        /// </summary>
        /// <param name="responsibleDoctorId"></param>
        /// <param name="dataAddedDuringImport">True if data has been added during the import that should be saved in the database afterwards</param>
        public override void ImportToVib(Guid? responsibleDoctorId, bool dataAddedDuringImport)
        {
            // A local copy is used because it is replaced by a reloaded instance further down.
            var item = Item;
            
            if (item.ReseptStatus != null && !string.IsNullOrWhiteSpace(item.ReseptStatus.V))
            {
                item.CurrentState = item.ReseptStatus == CodingSystems.ReseptStatus.Tilbakekalt ? VibItemStates.RecalledRf : VibItemStates.InRf;
            }
            else
            {
                //Returning item, make sure it can be sent to resept
                item.CurrentState = VibItemStates.NotInRf;
            }

            // Records whether any delivery was replayed, which decides whether the item must be
            // reloaded.
            bool deliveriesUpdated = false;
            // The deliveries are copied into a new list before the update, so the loop iterates
            // over its own list rather than over DeliveryInfo.M6Items. The list is empty when
            // DeliveryInfo or M6Items is null or has no entries.
            var originalDeliveries = item.DeliveryInfo?.M6Items != null && item.DeliveryInfo.M6Items.Count > 0 ? new List<M6Item>(item.DeliveryInfo.M6Items) : new List<M6Item>();

            // The mail handling runs before the item's flags are changed and saved.
            mailReader.ReadWhenImporting(item.PatientId, item.Id);
            if (item.Prescription?.Instituert != null && item.PrescriptionProperties.InstitutedBy == null)
            {
                var instituert = item.Prescription.Instituert;
                if (instituert.Helseperson != null)
                {
                    item.PrescriptionProperties.InstitutedBy = new InstitutedBy(instituert.Helseperson);
                }
                else if (instituert.Organisasjon != null)
                {
                    item.PrescriptionProperties.InstitutedBy = new InstitutedBy(instituert.Organisasjon);
                }
            }
            // The imported item becomes the head of its history chain and part of the VIB; Accept
            // applies the reverse to a previous item it replaces.
            item.IsHeadOfHistoryChain = true;
            item.InVib = true;
            item.TreatmentStop = null;
            item.MergeDate = null;
            item.IsMerged = false;
            item.PrescriptionProperties.ResponsibleDoctorId = responsibleDoctorId;
        
            // The item is saved before MoveHistoryChainToVib, and the move uses the item's
            // HistoryGroupId.
            vibItemRepository.Update(item, VibItemUpdateFlags.AllowUndo);
            vibItemRepository.MoveHistoryChainToVib(item.HistoryGroupId);

            if (originalDeliveries.Count > 0)
            {
                // Ordering by the Annullering boolean puts false before true, so deliveries are
                // replayed before their cancellations.
                foreach (var delivery in originalDeliveries.OrderBy(x => x.UtleveringsrapportRekvirent.Utlevering.Annullering))
                {
                    var mId = delivery.UtleveringsrapportRekvirent.ReferanseM10;
                    // A delivery is replayed only when HasDeliveryBeenProcessed returns true for
                    // its M10 reference.
                    if (item.DeliveryInfo.HasDeliveryBeenProcessed(mId))
                    {
                        // The stored delivery message is registered again as an M6 message, and
                        // the new message id is used for the replay.
                        var messageId = vibItemRepository.RegisterMessage(CodingSystems.MessageType.MessageTypeM6().V, delivery.Message);

                        Utlevering utlevering = delivery.UtleveringsrapportRekvirent.Utlevering;
                        processUtleveringAction.ProcessUtleveringM6(item, messageId, utlevering, mId);
                        deliveriesUpdated = true;
                    }
                }
            }

            // The item is reloaded when deliveries changed it or when it has no
            // PrescriptionVersionId yet, so the steps below use stored values.
            if (deliveriesUpdated || item.PrescriptionProperties.PrescriptionVersionId == Guid.Empty)
            {
                item = vibItemRepository.LoadVibItemById(item.Id, false, false);
            }

            // create renewals for all deliveries?
            var savedItem = item;
            // savedItem starts as the (possibly reloaded) item and is replaced each time a newer
            // item is created below.
            if (originalDeliveries.Count > 0)
            {
                // Takes the delivery with the latest Utleveringsdato, ignoring cancelled ones. If
                // every delivery is cancelled, no renewal is attempted.
                var lastDelivery = savedItem.DeliveryInfo.M6Items
                                        .Where(delivery => !delivery.UtleveringsrapportRekvirent.Utlevering.Annullering)
                                        .OrderByDescending(delivery => delivery.UtleveringsrapportRekvirent.Utlevering.Utleveringsdato)
                                        .FirstOrDefault();
                if (lastDelivery != null)
                {
                    // RenewIfNeeded may return null, in which case savedItem remains the imported
                    // item.
                    var newItem = renewPrescriptionBasedOnDelivery.RenewIfNeeded(savedItem, lastDelivery.UtleveringsrapportRekvirent.Utlevering);
                    if (newItem != null)
                    {
                        // The renewed item is saved through its own state machine with an M8
                        // source; the saved instance is then read back from the state machine.
                        var stateMachine = stateMachineProvider.GetStateMachineForItem(newItem, false, false, false, false, false);
                        stateMachine.Save(false, null, CodingSystems.ItemSource.GetM8Source(false, false));
                        newItem = stateMachine.Item;

                        // The reservation is registered on the saved instance, whose Id is the one
                        // stored by the state machine.
                        vibItemRepository.RegisterReservedForDeliveryBy(newItem.Id, newItem.DeliveryInfo.ReservedForDeliveryBy);

                        savedItem = newItem;
                    }
                }
            }

            // When package information is needed, a renewal clone is created, placed in the VIB
            // and saved with source Ukjent. It replaces any renewal created above as savedItem.
            if (packageInformationBuilder.GetPackageInfoIfNeeded(savedItem) != null)
            {
                // The clone is made from item.Id, the imported item, not from a renewal created
                // above.
                savedItem = vibService.ClonePrescriptionForRenewal(item.Id, false, false, false);
                savedItem.InVib = true;
                var stateMachine = stateMachineProvider.GetStateMachineForItem(savedItem, false, false, false, false, false);
                stateMachine.Save(false, null, CodingSystems.ItemSource.Ukjent);
                savedItem = stateMachine.Item;
            }

            // has library generator been flagged to generate library?
            if (savedItem.IsLib && !savedItem.IsVaccine && !savedItem.PrescriptionProperties.IsLocked)
            {
                // The library flag is based on the last saved item, which is the renewal or clone
                // when one was created.
                patientRepository.SetPatientLibUpdated(savedItem.PatientId, savedItem.PrescriptionProperties.PrescriptionVersionId, false);
            }
        }

        /// <summary>
        /// Sets this prescription to status recalled.
        /// </summary>
        /// <param name="recallReason">the reason for the recall</param>
        /// <param name="reason"></param>
        /// <param name="overrideRecallPermissions"></param>
        /// <param name="updateApprovedBy"></param>
        /// <param name="isPatientPll"></param>
        /// <param name="itemProposedToRecall"></param>
        public override void Recall(RecallReasonCodes recallReason, string reason, bool overrideRecallPermissions, bool updateApprovedBy = false, bool isPatientPll = false, bool itemProposedToRecall = false)
        {
            // The signing queue is pointed at the item's patient before anything else, because the
            // privileged path below adds the recall to that queue.
            signingQueueManager.SetPatient(Item.PatientId, false, null);

            // A discarded item is first restored by undo, and Item is replaced by the instance the
            // repository returns.
            if (Item.IsDiscarded)
            {
                Item = vibItemRepository.Undo(Item.Id, null, false, null, true);
            }
            // Comment, date and reason are recorded on both paths, whether the recall is carried
            // out directly or only proposed.
            Item.RecalledRfComment = reason;
            Item.RecalledRfDate = clock.Now;
            // The requester is recorded only when the user may view who requested the recall;
            // otherwise it is null, though the proposal path below sets it unconditionally.
            Item.RecallRequestedByUserId = checkUserPrivilege.CanViewRecallRequestedBy(userInformation.User, Item.IsDraft, userInformation.IsUserAuthenticated) ? userInformation.UserId : (Guid?) null;

            Item.RecallReason = recallReason;
            // Both proposal flags are cleared first; the proposal path sets IsDraftRecall back to
            // true.
            Item.PrescriptionProperties.IsProposedToSeponate = false;
            Item.PrescriptionProperties.IsDraftRecall = false;
            if (Item.AuthoringInfo != null && Item.AuthoringInfo.LastEditedBy != Guid.Empty)
            {
                userRepository.GetUserByUserId(Item.AuthoringInfo.LastEditedBy);
            }

            // True when either the medicinal-product document or the merchandise document carries
            // a RefHjemmel; a prescription with neither document gives false.
            var refHjemmelHasValue = (Item.Prescription.ReseptDokLegemiddel != null && Item.Prescription.ReseptDokLegemiddel.RefHjemmel != null) ||
                                     (Item.Prescription.ReseptDokHandelsvare != null && Item.Prescription.ReseptDokHandelsvare.RefHjemmel != null);

            // This value is passed as the legal-basis argument of the recall privilege check.
            bool sameLegalBasis = refHjemmelHasValue;
            PatientLimitedInfo patient = this.patientRepository.GetPatientLimitedInfoById(Item.PatientId);
            
            // overrideRecallPermissions skips the privilege check. Otherwise the check uses the
            // owner role, ATC code, legal basis, authorization requirement, patient and whether
            // the item is an import draft.
            if (overrideRecallPermissions || this.checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(userInformation.User, userInformation.IsUserAuthenticated, Item.PrescriptionOwnerUserRole, Item.Atc, sameLegalBasis, Item.RequiresDrugAuthorization, patient, Common.DataModel.VibItemStates.IsDraftImport(Item.CurrentState, Item.CurrentDraftState, Item.PrescriptionType)))
            {
                // A permitted recall moves the item straight to M5Pending.
                Item.CurrentState = VibItemStates.M5Pending;
                // The owner role is replaced by the user's best role only when
                // UserCanProceedFromOwner allows it; otherwise it stays as it was.
                Item.PrescriptionOwnerUserRole = checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, Item.PrescriptionOwnerUserRole, true)? userInformation.User.GetBestRole() : Item.PrescriptionOwnerUserRole;

                // Ensure M5 is regenerated
                Item.M5Info = new M5Info();
                // The item is queued for signing after its M5Info has been reset and before it is
                // saved.
                signingQueueManager.AddPrescriptionRecall(Item);

                // PersistM5Document is combined with AllowUndo, and updateApprovedBy is forwarded
                // to the repository.
                vibItemRepository.Update(Item, VibItemUpdateFlags.AllowUndo | VibItemUpdateFlags.PersistM5Document, true, false, updateApprovedBy);

                // Reloaded so that Item reflects what was stored, including the persisted M5 data.
                Item = vibItemRepository.LoadVibItemById(Item.Id, false, true);

                // has library generator been flagged to generate library?
                if (Item.IsLib && !Item.IsVaccine && recallReason == RecallReasonCodes.CompletelyCanceledPrescription && !Item.PrescriptionProperties.IsLocked)
                {
                    // In the recall path, the library is marked as updated only for
                    // CompletelyCanceledPrescription recalls.
                    this.patientRepository.SetPatientLibUpdated(Item.PatientId, Item.PrescriptionProperties.PrescriptionVersionId, false);
                }
            }
            else
            {
                // Without permission, the recall becomes a proposal. Only an imported item in the
                // Draft state also moves to the Recall draft state.
                if (Item.CurrentState == VibItemStates.Draft && Item.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription)
                {
                    Item.CurrentDraftState = DraftStates.Recall;
                    // The previous draft creator is LastEditedBy, or null when there is no
                    // authoring info; LastEditedBy may still be Guid.Empty.
                    Item.PreviousDraftCreatedBy = Item.AuthoringInfo != null ? (Guid?) Item.AuthoringInfo.LastEditedBy : null;
                }
                // On the proposal path, the requesting user is always recorded, regardless of the
                // view privilege checked above.
                Item.RecallRequestedByUserId = userInformation.UserId;
                Item.PrescriptionProperties.IsDraftRecall = true;
                vibItemRepository.Update(Item, VibItemUpdateFlags.AllowUndo);
                // Reloaded after the save, as in the permitted path, so Item always ends as the
                // stored instance.
                Item = vibItemRepository.LoadVibItemById(Item.Id, false, true);
            }
        }

        /// <summary>
        /// Processes incoming SisteUtlevering report
        /// </summary>
        /// <param name="sisteUtleveringDocumentId"></param>
        /// <param name="utlevering"></param>
        /// <param name="m10UtleveringsId"></param>
        public override void ProcessSisteUtlevering(Guid sisteUtleveringDocumentId, Utlevering utlevering, string m10UtleveringsId)
        {
            // Handled entirely by the delivery processing action; the item's state is not changed
            // here.
            processUtleveringAction.ProcessSisteUtlevering(Item, sisteUtleveringDocumentId, utlevering, m10UtleveringsId);
        }
    }
}
