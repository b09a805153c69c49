/*
 * Handles a prescription item whose M5 message is waiting to be sent. It enables the first send,
 * undo, expiry, the recall transition and M6/M7/M8 processing. OnItemChanged recomputes CanAccept
 * and CanReject with the same rule as the failed-M5 state. Dispensing messages go straight to the
 * utlevering action with no state change. SetToRecalledRf saves the new state before clearing the
 * signing queue, whereas SetToNotInRf clears the queue first; ProcessM7 ends in the recall
 * transition.
 */
using System;
using System.Linq;
using static FM.Common.DataModel.CodingSystems;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    public class M5PendingActions : ActionsBase
    {
        private readonly ISendM5Action sendM5Action;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IProcessUtleveringAction processUtleveringAction;
        private readonly IProcessM7Action processM7Action;
        private readonly ISigningQueueManager signingQueueMgr;
        private readonly IExpireM5Action expireM5Action;
        private readonly IUserInformation userInformation;
        private readonly IServerConfiguration serverConfiguration;

        /// <summary>
        /// Unlike the failed-M5 state, this constructor sets CanSendM5 and CanUndo rather than
        /// CanReSendM5; renewal stays off.
        /// </summary>
        public M5PendingActions(ISendM5Action sendM5Action, IVibItemRepository vibItemRepository, IProcessUtleveringAction processUtleveringAction, IProcessM7Action processM7Action, ISigningQueueManager signingQueueMgr, IExpireM5Action expireM5Action, IUserInformation userInformation, FM.Core.Businesslogic.Resept.IReseptStopper reseptStopper, FM.Common.Framework.IClock clock, FM.Common.Framework.ICheckUserPrivilege checkUserPrivilege, IProcessM5Action processM5Action, IManageAuditTrail auditManager, IServerConfiguration serverConfiguration)
            : base(vibItemRepository, userInformation, reseptStopper, clock, checkUserPrivilege, processM5Action: processM5Action, auditManager: auditManager)
        {
            this.sendM5Action = sendM5Action;
            this.processM7Action = processM7Action;
            this.signingQueueMgr = signingQueueMgr;
            this.expireM5Action = expireM5Action;
            this.vibItemRepository = vibItemRepository;
            this.processUtleveringAction = processUtleveringAction;
            this.userInformation = userInformation;
            this.serverConfiguration = serverConfiguration;

            CanSendM5 = true;
            CanProcessM6 = true;
            CanProcessM7 = true;
            CanProcessM8 = true;
            CanSetToRecalledRf = true;
            CanExpireM5 = true;
            CanRenew = false;
            CanRenewWithChange = false;
            CanUndo = true;
        }

        public override void OnItemChanged()
        {
            CanSendM5 = true;
            CanProcessM6 = true;
            CanProcessM7 = true;
            CanProcessM8 = true;
            CanSetToRecalledRf = true;
            CanExpireM5 = true;
            // A draft recall needs CanApproveRejectRecallProposal to pass, using the owner's role
            // and the dentist setting. A stop proposal needs only CanAcceptOrRejectPrescriptions.
            // If the item is neither, both flags are false.
            CanAccept = CanReject = (Item.PrescriptionProperties.IsDraftRecall && checkUserPrivilege.CanApproveRejectRecallProposal(userInformation.User, Item.PrescriptionOwnerUserRole, serverConfiguration.LocalOrganizationIsDentist, userInformation.IsUserAuthenticated))
                || (Item.PrescriptionProperties.IsProposedToSeponate && checkUserPrivilege.CanAcceptOrRejectPrescriptions(userInformation.User, userInformation.IsUserAuthenticated));
        }

        public override void SendM5()
        {
            // Passes true, whereas ReSendM5 in the failed state passes false; SendM5 decides what
            // that argument changes.
            sendM5Action.SendM5(Item, true);
        }

        public override void ProcessM6(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId)
        {
            // No transition happens here; the item keeps its pending state while the dispensing is
            // recorded.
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

        public override void ProcessM7(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead message, Guid messageDocumentId)
        {
            processM7Action.ProcessM7(message, Item);

            vibItemRepository.RegisterMessage(Item.Id, messageDocumentId,
                FM.Common.DataModel.CodingSystems.MessageType.MessageTypeM7().V);

            // The null arguments skip ProcessM5, so the item is saved as RecalledRf with
            // VibItemUpdateFlags.None.
            SetToRecalledRf(null, null, null);
        }

        public override void SetToRecalledRf(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead m5MsgHead,
            FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling m96RecallInfo, string newReseptId)
        {
            var flags = VibItemUpdateFlags.None;

            Item.CurrentState = FM.Common.DataModel.VibItemStates.RecalledRf;

            // Either an M5 header or an M96 recall record is enough to run ProcessM5 and switch
            // the flags to persist the M5 document.
            if (m5MsgHead != null || m96RecallInfo != null)
            {
                ProcessM5(m5MsgHead, m96RecallInfo, newReseptId);
                flags = VibItemUpdateFlags.PersistM5Document;
            }
            // The item is saved as RecalledRf before the signing queue is touched, so a failure in
            // the queue calls still leaves the recall persisted.
            vibItemRepository.Update(Item, flags, true, false, false, false, false, true, false, false);

            RemoveFromSigningQueue(); // Remove m5 from queue when m5 has been processed.
        }

        public override void ExpireM5()
        {
            expireM5Action.ExpireM5(Item);
        }

        public override void SetToNotInRf(bool cleanRfStatus = false)
        {
            // Here the queue is cleared before the state change, the reverse of SetToRecalledRf
            // above.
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
