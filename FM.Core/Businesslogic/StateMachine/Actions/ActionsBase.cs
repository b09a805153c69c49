using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M96.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.Exceptions;
using FM.Core.MailBox;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    /// <summary>
    /// Base of the action set of one state. Every Can flag starts false and every action throws
    /// NoTransitionForActionException, so a state allows only what its class sets and overrides.
    /// The provider creates the action set, sets Item, then calls OnItemChanged.
    /// Accepting or rejecting a proposal to stop or a draft recall is the same in every state, so
    /// it stands here.
    /// </summary>
    public abstract class ActionsBase : IStateMachineActions
    {
        protected static readonly I18NProperties i18N = I18NProperties.Instance;

        protected readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IVibItemRepository itemRepository;
        private readonly IUserInformation currentUser;
        private readonly IReseptStopper stopper;
        private readonly IClock timeSource;
        private readonly IPatientRepository patients;
        private readonly IMailSender mails;
        private readonly IProcessM5Action m5Processor;

        protected ActionsBase(IVibItemRepository vibItemRepository, IUserInformation userInformation, IReseptStopper reseptStopper, IClock clock, ICheckUserPrivilege checkUserPrivilege,
            IPatientRepository patientRepository = null, IUserRepository userRepository = null, IMailSender mailSender = null, IServerConfiguration serverConfiguration = null,
            IProcessM5Action processM5Action = null, IManageAuditTrail auditManager = null, IInstitutionInformation institutionInformation = null)
        {
            itemRepository = vibItemRepository;
            currentUser = userInformation;
            stopper = reseptStopper;
            timeSource = clock;
            this.checkUserPrivilege = checkUserPrivilege;
            patients = patientRepository;
            mails = mailSender;
            m5Processor = processM5Action;
        }

        public VibItem Item { get; set; }

        /// <summary>
        /// Recalculates the flags that depend on the item and the user; called after Item is set.
        /// </summary>
        public virtual void OnItemChanged()
        {
        }

        public bool CanSave { get; protected set; }
        public virtual bool CanChange { get; protected set; }
        public bool CanRenew { get; protected set; }
        public bool CanRenewWithChange { get; protected set; }
        public bool CanSetToPrinted { get; protected set; }
        public bool CanSendM1 { get; protected set; }
        public bool CanReSendM1 { get; protected set; }
        public bool CanExpireM1 { get; protected set; }
        public bool CanRecall { get; protected set; }
        public bool CanSendM5 { get; protected set; }
        public bool CanReSendM5 { get; protected set; }
        public bool CanExpireM5 { get; protected set; }
        public bool CanProcessM6 { get; protected set; }
        public bool CanProcessM7 { get; protected set; }
        public bool CanProcessM8 { get; protected set; }
        public bool InSamstemming { get; set; }
        public bool CanImportToVib { get; protected set; }
        public bool CanRemove { get; protected set; }
        public bool CanSetToInRf { get; protected set; }
        public bool CanSetToRecalledRf { get; protected set; }
        public bool CanSetToNotInRf { get; protected set; }
        public bool CanSetDeliveryRequest { get; protected set; }
        public bool CanAccept { get; protected set; }
        public bool CanReject { get; protected set; }
        public bool CanPause { get; protected set; }
        public string ReasonForNotRenew { get; protected set; }
        public bool CanUndo { get; protected set; }

        private NoTransitionForActionException NoTransition(string action)
        {
            return new NoTransitionForActionException(action, GetType().FullName, Item?.RfId);
        }

        public virtual void Save(bool recallOldVibItem, RecallReasonCodes? recallReason, CodedString itemSource) => throw NoTransition("Save");
        public virtual void Change(BasePrescriptionData vibItemData, IPrescribableObject prescribableObject) => throw NoTransition("Change");
        public virtual void SetToPrinted() => throw NoTransition("SetToPrinted");
        public virtual void SendM1() => throw NoTransition("SendM1");
        public virtual void ReSendM1() => throw NoTransition("ReSendM1");
        public virtual void ExpireM1() => throw NoTransition("ExpireM1");
        public virtual void Recall(RecallReasonCodes recallReason, string reason, bool overrideRecallPermissions, bool updateApprovedBy = false, bool isPatientPll = false, bool itemProposedToRecall = false) => throw NoTransition("Recall");
        public virtual void SendM5() => throw NoTransition("SendM5");
        public virtual void ReSendM5() => throw NoTransition("ReSendM5");
        public virtual void ExpireM5() => throw NoTransition("ExpireM5");
        public virtual void ProcessM6(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId) => throw NoTransition("ProcessM6");
        public virtual void ProcessSisteUtlevering(Guid sisteUtleveringDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringsId) => throw NoTransition("ProcessSisteUtlevering");
        public virtual void ProcessM7(MsgHead message, Guid messageDocumentId) => throw NoTransition("ProcessM7");
        public virtual void ProcessM8(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription) => throw NoTransition("ProcessM8");
        public virtual void SetToInRf() => throw NoTransition("SetToInRf");
        public virtual void SetToRecalledRf(MsgHead m5MsgHead, Tilbakekalling m96RecallInfo, string newReseptId) => throw NoTransition("SetToRecalledRf");
        public virtual void SetToNotInRf(bool cleanRfStatus = false) => throw NoTransition("SetToNotInRf");
        public virtual void ImportToVib(Guid? responsibleDoctorId, bool dataAddedDuringImport) => throw NoTransition("ImportToVib");
        public virtual void Remove() => throw NoTransition("Remove");
        public virtual void SetDeliveryRequest(EkspAnm ekspAnm, Guid? deliveryAgentId) => throw NoTransition("SetDeliveryRequest");
        public virtual void RemoveDeliveryRequest() => throw NoTransition("RemoveDeliveryRequest");
        public virtual void Pause() => throw NoTransition("Pause");
        public virtual void Continue() => throw NoTransition("Continue");
        public virtual void Discard(string discardReason) => throw NoTransition("Discard");

        /// <summary>
        /// Takes the recall data of an M5 (or of the M96 recall details) onto the item.
        /// </summary>
        public virtual void ProcessM5(MsgHead message, Tilbakekalling m96RecallInfo, string newReseptId)
        {
            if (m5Processor == null)
            {
                throw NoTransition("ProcessM5");
            }
            m5Processor.ProcessM5(message, Item, m96RecallInfo, newReseptId);
        }

        /// <summary>
        /// Accepts a proposal to stop (the item is stopped as proposed) or a draft recall (the recall
        /// is carried out, or, when its M5 is already queued, only approved).
        /// </summary>
        public virtual void Accept(Guid? responsibleDoctorId = null, bool explicitAccept = true)
        {
            if (Item.PrescriptionProperties.IsProposedToSeponate)
            {
                var proposedStop = Item.TreatmentStop;
                Item.PrescriptionProperties.IsProposedToSeponate = false;
                stopper.Stop(Item.Id, proposedStop?.Comment, proposedStop?.Reason, proposedStop?.StopDate ?? timeSource.Today,
                    VibItemStates.IsRecallable(Item.CurrentState, Item.ReseptStatus, Item.NotRecalledInRF), RecallReasonCodes.Discontinuation, true);
            }
            else if (Item.PrescriptionProperties.IsDraftRecall)
            {
                if (VibItemStates.IsInPendingM5State(Item.CurrentState))
                {
                    Item.PrescriptionProperties.IsDraftRecall = false;
                    itemRepository.Update(Item, VibItemUpdateFlags.AllowUndo, true, false, true);
                }
                else
                {
                    Recall(Item.RecallReason ?? RecallReasonCodes.Other, Item.RecalledRfComment, true, true);
                }
            }
            else
            {
                throw NoTransition("Accept");
            }
            UpdateMailMessageToDoctor();
        }

        /// <summary>
        /// Rejects the pending draft, proposal to stop or draft recall: the item goes back to the
        /// version before it. Returns that version (null when there is none).
        /// </summary>
        public virtual VibItem Reject()
        {
            var rejected = itemRepository.Undo(Item.Id, null, true);
            UpdateMailMessageToDoctor();
            return rejected;
        }

        /// <summary>
        /// Rejects the item because another one is linked over it; no privileges are asked.
        /// </summary>
        public virtual VibItem RejectForLinking(bool isLinkingOverDraft = false)
        {
            return itemRepository.Undo(Item.Id, null, true);
        }

        /// <summary>
        /// Refreshes the doctors' inbox notices about drafts and recalls waiting for this patient.
        /// </summary>
        protected void UpdateMailMessageToDoctor()
        {
            if (mails == null || patients == null)
            {
                return;
            }
            mails.UpdateMessagesToDoctorsIfNeeded(null, patients.GetPatientLimitedInfoById(Item.PatientId), currentUser.User);
        }
    }
}
