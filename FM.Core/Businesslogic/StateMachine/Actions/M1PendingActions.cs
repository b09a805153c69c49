/*
 * Handles the operations allowed for an item in the M1Pending state, mostly by passing the current
 * Item to injected single-purpose action objects. The constructor sets the permission flags once,
 * and OnItemChanged afterwards recomputes only CanChange from the item's state and prescription
 * type. Reject is the one method with its own flow: for a merged item it walks the repository's
 * undo chain to its end and reloads the item found there, and for any other item it throws.
 */
using System;
using VALMEBEX.Common;
using FM.Common;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.Framework;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.Repositories;
using FM.Core.Businesslogic.Resept;
using User = FM.Common.DataModel.User;
using FM.Core.Exceptions;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    public class M1PendingActions : ActionsBase
    {
        private readonly ISendM1Action sendM1Action;
        private readonly IExpireM1Action expireM1Action;
        private readonly IChangeAction changeAction;
        private readonly ISetDeliveryRequestAction setDeliveryRequestAction;
        private readonly ISetToPrintedAction setToPrintedAction;
        private readonly IProcessUtleveringAction processUtleveringAction;
        /// <summary>
        /// Kept here as well as passed to the base class, because Reject uses it directly for undo
        /// steps and the final reload.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;

        public M1PendingActions(ISendM1Action sendM1Action, IExpireM1Action expireM1Action, IChangeAction changeAction, ISetDeliveryRequestAction setDeliveryRequestAction, ISetToPrintedAction setToPrintedAction, IProcessUtleveringAction processUtleveringAction,
            IVibItemRepository vibItemRepository, IUserInformation userInformation, IReseptStopper reseptStopper, IClock clock, ICheckUserPrivilege checkUserPrivilege)
            : base(vibItemRepository, userInformation, reseptStopper, clock, checkUserPrivilege)
        {
            this.sendM1Action = sendM1Action;
            this.setToPrintedAction = setToPrintedAction;
            this.processUtleveringAction = processUtleveringAction;
            this.vibItemRepository = vibItemRepository;
            this.changeAction = changeAction;
            this.expireM1Action = expireM1Action;
            this.setDeliveryRequestAction = setDeliveryRequestAction;
            // These are the defaults for this state. CanRenew is the only flag set to false, and
            // OnItemChanged overwrites CanChange.
            CanSendM1 = true;
            CanSetToPrinted = true;
            CanSetDeliveryRequest = true;
            CanExpireM1 = true;
            CanChange = true;
            CanProcessM8 = true;
            CanRenew = false;
            CanRenewWithChange = true;
            CanUndo = true;
        }

        public override void OnItemChanged()
        {
            // CanChange stays true only while the item is still in M1Pending and has one of the
            // two listed prescription types. Any other type, or a state that has moved on, turns
            // it off.
            if (Item.CurrentState == VibItemStates.M1Pending && (Item.PrescriptionType == PrescriptionType.ElectronicOrPrintoutPrescription || Item.PrescriptionType == PrescriptionType.FaxPrescription))
            {
                CanChange = true;
            }
            else
            {
                CanChange = false;
            }
        }

        public override void ExpireM1()
        {
            expireM1Action.ExpireM1(Item);
        }

        public override void SendM1()
        {
            sendM1Action.SendM1(Item, true);
        }

        public override void Change(BasePrescriptionData vibItemData, IPrescribableObject prescribableObject)
        {
            changeAction.Change(Item, vibItemData, prescribableObject);
        }

        public override void SetToPrinted()
        {
            setToPrintedAction.SetToPrinted(Item);
        }

        public override void SetDeliveryRequest(EkspAnm ekspAnm, Guid? deliveryAgentId)
        {
            setDeliveryRequestAction.SetDeliveryRequest(Item, ekspAnm, deliveryAgentId);
        }

        public override void RemoveDeliveryRequest()
        {
            setDeliveryRequestAction.RemoveDeliveryRequest(Item);
        }

        public override void ProcessM8(Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription)
        {
            // isM81 only chooses which of the two processing calls gets the same arguments. Unlike
            // the NotInRf handler, this method does not change the item's state itself.
            if (!isM81)
            {
                processUtleveringAction.ProcessUtleveringM8(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
            else
            {
                processUtleveringAction.ProcessUtleveringM81(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            }
        }

        public override VibItem Reject()
        {
            if (Item.IsMerged)
            {
                // The first undo step starts from the current item. Each step returns an item, or
                // null when there is nothing to return.
                var currentUndoItem = vibItemRepository.Undo(Item.Id);

                //Undo all undo operations until there are no undo operations left
                while (currentUndoItem != null && currentUndoItem.CanUndo)
                {
                    // Each pass undoes from the item returned by the previous step. For example,
                    // Undo(Item.Id) returns A with CanUndo true, Undo(A.Id) returns B with CanUndo
                    // false, and the loop stops after two calls.
                    currentUndoItem = vibItemRepository.Undo(currentUndoItem.Id);
                }
                // The last item of the chain is loaded again from the repository instead of being
                // returned as the undo result. A null anywhere in the chain makes Reject return
                // null.
                return null == currentUndoItem ? null : vibItemRepository.LoadVibItemById(currentUndoItem.Id, false);
            }
            // A non-merged item has no reject transition in this state.
            throw new NoTransitionForActionException("Reject", this.GetType().FullName, Item.RfId);
        }

        public override void ProcessSisteUtlevering(Guid sisteUtleveringDocumentId, Utlevering utlevering, string m10UtleveringsId)
        {
            processUtleveringAction.ProcessSisteUtlevering(Item, sisteUtleveringDocumentId, utlevering, m10UtleveringsId);
        }
    }
}
