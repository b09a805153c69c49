/*
 * Handles a prescription item whose M5 message failed. The constructor and OnItemChanged enable
 * the same set of operations: resend, expiry, the NotInRf and RecalledRf transitions, and M6/M7/M8
 * processing. OnItemChanged also derives CanAccept and CanReject from the item's recall or stop
 * proposal and the user's privileges. Dispensing messages go to the utlevering action without
 * touching state or the signing queue. State changes happen only in SetToRecalledRf and
 * SetToNotInRf, each of which clears the queue, sets Item.CurrentState and persists; ProcessM7
 * also ends in SetToRecalledRf.
 */
using System;
using System.Linq;
using FM.Common.Framework;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    public class M5FailedActions : ActionsBase
    {
        private readonly ISendM5Action sendM5Action;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IProcessUtleveringAction processUtleveringAction;
        private readonly IProcessM7Action processM7Action;
        private readonly ISigningQueueManager signingQueueMgr;
        private readonly IExpireM5Action expireM5Action;
        /// <summary>
        /// Kept as a field because OnItemChanged needs the current user and authentication status
        /// for its privilege checks.
        /// </summary>
        private readonly IUserInformation userInformation;
        /// <summary>
        /// Read only in OnItemChanged, for the LocalOrganizationIsDentist argument of the
        /// recall-proposal check.
        /// </summary>
        private readonly IServerConfiguration serverConfiguration;

        /// <summary>
        /// Renewal is disabled in this state. CanAccept and CanReject are not set here because they
        /// depend on the item and are computed in OnItemChanged.
        /// </summary>
        public M5FailedActions(ISendM5Action sendM5Action, IVibItemRepository vibItemRepository, IProcessUtleveringAction processUtleveringAction, IProcessM7Action processM7Action, ISigningQueueManager signingQueueMgr, IExpireM5Action expireM5Action, IUserInformation userInformation, FM.Core.Businesslogic.Resept.IReseptStopper respeptStopper, FM.Common.Framework.IClock clock, FM.Common.Framework.ICheckUserPrivilege checkUserPrivilege, IProcessM5Action processM5Action, IManageAuditTrail auditManger, IServerConfiguration serverConfiguration)
            : base(vibItemRepository, userInformation, respeptStopper, clock, checkUserPrivilege, processM5Action: processM5Action, auditManager: auditManger)
        {
            this.sendM5Action = sendM5Action;
            this.processM7Action = processM7Action;
            this.signingQueueMgr = signingQueueMgr;
            this.expireM5Action = expireM5Action;
            this.vibItemRepository = vibItemRepository;
            this.processUtleveringAction = processUtleveringAction;
            this.userInformation = userInformation;
            this.serverConfiguration = serverConfiguration;

            CanReSendM5 = true;
            CanSetToNotInRf = true;
            CanProcessM6 = true;
            CanProcessM7 = true;
            CanProcessM8 = true;
            CanSetToRecalledRf = true;
            CanExpireM5 = true;
            CanRenew = false;
            ReasonForNotRenew = i18N.CannotRenewReasonM5Failed;
            CanRenewWithChange = false;
        }

        /// <summary>
        /// As in the pending state, a draft recall needs the recall-proposal privilege, while a
        /// stop proposal needs only the general accept/reject privilege.
        /// </summary>
        public override void OnItemChanged()
        {
            // Re-asserts the same flags the constructor set, so they hold again after the item
            // changes.
            CanReSendM5 = true;
            CanSetToNotInRf = true;
            CanProcessM6 = true;
            CanProcessM7 = true;
            CanProcessM8 = true;
            CanSetToRecalledRf = true;
            CanExpireM5 = true;
            // Both flags always receive one shared value. Example: an item that is not a draft
            // recall but is proposed to seponate, with an authenticated user allowed to accept
            // prescriptions, gets true for both. An item with neither property gets false without
            // any privilege call, because && short-circuits.
            CanAccept = CanReject = (Item.PrescriptionProperties.IsDraftRecall && checkUserPrivilege.CanApproveRejectRecallProposal(userInformation.User, Item.PrescriptionOwnerUserRole, serverConfiguration.LocalOrganizationIsDentist, userInformation.IsUserAuthenticated))
                || (Item.PrescriptionProperties.IsProposedToSeponate && checkUserPrivilege.CanAcceptOrRejectPrescriptions(userInformation.User, userInformation.IsUserAuthenticated));
        }

        public override void ReSendM5()
        {
            // Passes false, whereas SendM5 in the pending state passes true; SendM5 decides what
            // that argument changes.
            sendM5Action.SendM5(Item, false);
        }

        public override void ExpireM5()
        {
            expireM5Action.ExpireM5(Item);
        }

        public override void ProcessM7(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead message, Guid messageDocumentId)
        {
            processM7Action.ProcessM7(message, Item);

            vibItemRepository.RegisterMessage(Item.Id, messageDocumentId,
                FM.Common.DataModel.CodingSystems.MessageType.MessageTypeM7().V);

            // The null arguments skip the M5 branch, so the item is saved as RecalledRf with
            // VibItemUpdateFlags.None.
            SetToRecalledRf(null, null, null);
        }

        public override void ProcessM6(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId)
        {
            // The item keeps its current state; unlike M1FailedActions, there is no transition or
            // queue cleanup before the dispensing is recorded.
            processUtleveringAction.ProcessUtleveringM6(Item, messageDocumentId, utlevering, m10UtleveringId);
        }

        public override void ProcessSisteUtlevering(Guid sisteUtleveringDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringsId)
        {
            processUtleveringAction.ProcessSisteUtlevering(Item, sisteUtleveringDocumentId, utlevering, m10UtleveringsId);
        }

        public override void ProcessM8(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription)
        {
            // isM81 chooses the M81 handler over the plain M8 one; paperPrescription is passed
            // through to either.
            if (!isM81)
            {
                processUtleveringAction.ProcessUtleveringM8(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
            else
            {
                processUtleveringAction.ProcessUtleveringM81(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
        }

        public override void SetToRecalledRf(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead m5MsgHead,
            FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling m96RecallInfo, string newReseptId)
        {
            // The queue is cleared before the state is changed and saved; M5PendingActions
            // performs the same steps in the reverse order.
            RemoveFromSigningQueue(); // Remove m5 from queue when m5 has been processed.

            var flags = VibItemUpdateFlags.None;

            Item.CurrentState = FM.Common.DataModel.VibItemStates.RecalledRf;

            // A non-null M5 header or a non-null M96 recall record alone triggers ProcessM5 and
            // makes the Update also persist the M5 document.
            if (m5MsgHead != null || m96RecallInfo != null)
            {
                ProcessM5(m5MsgHead, m96RecallInfo, newReseptId);
                flags = VibItemUpdateFlags.PersistM5Document;
            }

            vibItemRepository.Update(Item, flags, true, false, false, false, false, true, false, false);
        }

        public override void SetToNotInRf(bool cleanRfStatus = false)
        {
            // This transition clears the queue and persists the same way as the recall path, but
            // never calls ProcessM5, so the flags stay None.
            RemoveFromSigningQueue(); // Remove m5 from queue when m5 has been processed.
            Item.CurrentState = FM.Common.DataModel.VibItemStates.NotInRf;
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true, false, false);
        }

        /// <summary>
        /// Calls SetPatient with false for the item's patient, then removes this item's M5 entry
        /// from the signing queue.
        /// </summary>
        private void RemoveFromSigningQueue()
        {
            // Remove m5 from queue when m5 has been processed.
            signingQueueMgr.SetPatient(Item.PatientId, false);
            signingQueueMgr.RemoveM5(Item);
        }
    }
}
