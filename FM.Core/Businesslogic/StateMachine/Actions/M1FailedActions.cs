/*
 * Handles a prescription item whose M1 message failed, exposing which follow-up operations are
 * allowed and carrying them out on the inherited Item. The constructor switches on resend, expiry,
 * the InRf and RecalledRf transitions, printing, and processing of M6, M7 and M8. It switches off
 * both kinds of renewal and records a fixed reason. Each transition first clears the patient's
 * signing-queue entry, then sets Item.CurrentState, then persists the item through the repository.
 * Dispensing messages reach the utlevering action only after the item is stored as InRf. Resend,
 * expiry and printing delegate entirely to injected actions.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    /// <summary>
    /// State object for the M1-failed stage; Item and the Can* flags it assigns come from
    /// ActionsBase.
    /// </summary>
    public class M1FailedActions : ActionsBase
    {
        private readonly ISendM1Action sendM1Action;
        private readonly IExpireM1Action expireM1Action;
        /// <summary>
        /// The repository is also handed to the base constructor; this field is the one the
        /// transitions below write through.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;
        private readonly IProcessUtleveringAction processUtleveringAction;
        private readonly IProcessM7Action processM7Action;
        private readonly ISigningQueueManager signingQueueMgr;
        private readonly ISetToPrintedAction setToPrintedAction;

        /// <summary>
        /// The Can* values set here tell callers which overrides apply in this state. Renewal is
        /// blocked, and ReasonForNotRenew holds the text explaining why.
        /// </summary>
        public M1FailedActions(ISendM1Action sendM1Action, IExpireM1Action expireM1Action, IVibItemRepository vibItemRepository, IProcessUtleveringAction processUtleveringAction, IProcessM7Action processM7Action, ISigningQueueManager signingQueueMgr, ISetToPrintedAction setToPrintedAction, IUserInformation userInformation, FM.Core.Businesslogic.Resept.IReseptStopper reseptStopper, FM.Common.Framework.IClock clock, FM.Common.Framework.ICheckUserPrivilege checkUserPrivilege, IProcessM5Action processM5Action, IManageAuditTrail auditManager, IInstitutionInformation institutionInformation)
            : base(vibItemRepository, userInformation, reseptStopper, clock, checkUserPrivilege, processM5Action: processM5Action, auditManager: auditManager, institutionInformation: institutionInformation)
        {
            this.sendM1Action = sendM1Action;
            this.setToPrintedAction = setToPrintedAction;
            this.processM7Action = processM7Action;
            this.signingQueueMgr = signingQueueMgr;
            this.expireM1Action = expireM1Action;
            this.vibItemRepository = vibItemRepository;
            this.processUtleveringAction = processUtleveringAction;
            CanReSendM1 = true;
            CanExpireM1 = true;
            CanSetToInRf = true;
            CanProcessM7 = true;
            CanProcessM6 = true;
            CanProcessM8 = true;
            CanSetToPrinted = true;
            CanSetToRecalledRf = true;
            CanRenew = false;
            CanRenewWithChange = false;
            ReasonForNotRenew = i18N.CannotRenewReasonM1Failed;
        }

        public override void ReSendM1()
        {
            // Resends the item with false as the second argument and a two-entry list of coded
            // errors, PrescriptionAlreadyExists and MessageAlreadyReceived; how these are treated
            // is decided inside SendM1.
            sendM1Action.SendM1(Item, false, new List<CodedValue>{EReseptErrorCodes.PrescriptionAlreadyExists, EReseptErrorCodes.MessageAlreadyReceived});
        }

        public override void ExpireM1()
        {
            expireM1Action.ExpireM1(Item);
        }

        public override void SetToInRf()
        {
            // The queue is cleared before the state change, so the entry is already gone even if
            // the Update below throws.
            RemoveFromSigningQueue(); // Remove m1 from queue when m1 has been processed.
            Item.CurrentState = FM.Common.DataModel.VibItemStates.InRf;
            // The eight booleans after the flags are identical in every Update call of this class,
            // so changing them here alone would make this transition persist differently from the
            // others.
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true, false, false);
        }

        public override void ProcessM6(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId)
        {
            RemoveFromSigningQueue(); // Remove m1 from queue when m1 has been processed.
            Item.CurrentState = FM.Common.DataModel.VibItemStates.InRf;
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true, false, false);
            // The utlevering action receives the item already saved as InRf, so the dispensing is
            // recorded against an InRf item rather than an M1-failed one.
            processUtleveringAction.ProcessUtleveringM6(Item, messageDocumentId, utlevering, m10UtleveringId);
        }

        public override void ProcessSisteUtlevering(Guid sisteUtleveringDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringsId)
        {
            RemoveFromSigningQueue(); // Remove m1 from queue when m1 has been processed.
            Item.CurrentState = FM.Common.DataModel.VibItemStates.InRf;
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true, false, false);
            // Same sequence as ProcessM6: clear the queue, store InRf, then hand the
            // last-dispensing document to the utlevering action.
            processUtleveringAction.ProcessSisteUtlevering(Item, sisteUtleveringDocumentId, utlevering, m10UtleveringsId);
        }

        public override void ProcessM7(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead message, Guid messageDocumentId)
        {
            // Applies the M7 to the item first, then logs the message document under the M7 type
            // code, then falls into the recall transition.
            processM7Action.ProcessM7(message, Item);

            vibItemRepository.RegisterMessage(Item.Id, messageDocumentId,
                FM.Common.DataModel.CodingSystems.MessageType.MessageTypeM7().V);

            // With all three arguments null, the M5 branch in SetToRecalledRf is skipped, so the
            // item is saved as RecalledRf with VibItemUpdateFlags.None.
            SetToRecalledRf(null, null, null);
        }

        public override void SetToRecalledRf(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead m5MsgHead,
            FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling m96RecallInfo, string newReseptId)
        {
            RemoveFromSigningQueue(); // Remove from queue when m5 has been processed.

            var flags = VibItemUpdateFlags.None;

            Item.CurrentState = FM.Common.DataModel.VibItemStates.RecalledRf;

            // Either an M5 header or an M96 recall record is enough to run ProcessM5. For example,
            // a null header with a non-null Tilbakekalling still takes this branch and switches
            // the flags so the M5 document is persisted as well.
            if (m5MsgHead != null || m96RecallInfo != null)
            {
                ProcessM5(m5MsgHead, m96RecallInfo, newReseptId);
                flags = VibItemUpdateFlags.PersistM5Document;
            }

            vibItemRepository.Update(Item, flags, true, false, false, false, false, true, false, false);
        }

        public override void ProcessM8(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription)
        {
            RemoveFromSigningQueue(); // Remove m1 from queue when m1 has been processed.
            Item.CurrentState = FM.Common.DataModel.VibItemStates.InRf;
            vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true, false, false);
            // isM81 selects the M81 handler instead of the plain M8 one; paperPrescription is
            // passed unchanged to either.
            if (!isM81)
            {
                processUtleveringAction.ProcessUtleveringM8(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
            else
            {
                processUtleveringAction.ProcessUtleveringM81(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
        }

        public override void SetToPrinted()
        {
            setToPrintedAction.SetToPrinted(Item);
        }

        /// <summary>
        /// Shared by every state-changing method in this class: it calls SetPatient with false for
        /// the item's patient, then asks the queue to drop this item's M5 entry.
        /// </summary>
        private void RemoveFromSigningQueue()
        {
            // Remove m1 from queue when m1 has been processed.
            signingQueueMgr.SetPatient(Item.PatientId, false);
            signingQueueMgr.RemoveM5(Item);
        }
    }
}
