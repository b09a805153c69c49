/*
 * Declares the operations on one VibItem, exposed through Item, as read-only Can* flags and action
 * methods. Most flags share a name with a method, such as CanSendM1 with SendM1 or CanRecall with
 * Recall, so a caller can test a flag before calling the method.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M96.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using Tilbakekalling = FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling;
using Utlevering = FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering;

namespace FM.Core.Businesslogic.StateMachine
{
    /// <summary>
    /// Interface grouping all the available actions for a VibItem.
    /// </summary>
    public interface IStateMachineActions
    {
        VibItem Item { get; }

        bool CanSave { get; }
        bool CanChange { get; }
        bool CanRenew { get; }
        bool CanRenewWithChange { get; }
        bool CanSetToPrinted { get; }
        bool CanSendM1 { get; }
        bool CanReSendM1 { get; }
        bool CanExpireM1 { get; }
        bool CanRecall { get; }
        bool CanSendM5 { get; }
        bool CanReSendM5 { get; }
        bool CanExpireM5 { get; }
        bool CanProcessM6 { get; }
        bool CanProcessM7 { get; }
        bool CanProcessM8 { get; }
        /// <summary>
        /// InSamstemming is the only property with a setter, so a caller can change it after
        /// obtaining this instance.
        /// </summary>
        bool InSamstemming { get; set; }
        bool CanImportToVib { get; }
        bool CanRemove { get; }
        bool CanSetToInRf { get; }
        bool CanSetToRecalledRf { get; }
        bool CanSetToNotInRf { get; }
        bool CanSetDeliveryRequest { get; }
        bool CanAccept { get; }
        bool CanReject { get; }
        bool CanPause { get; }
        /// <summary>
        /// ReasonForNotRenew is the only string property; every other property is a bool or the
        /// Item.
        /// </summary>
        string ReasonForNotRenew { get; }
        bool CanUndo { get; }

        /// <summary>
        /// Save takes a nullable RecallReasonCodes, while Recall requires one.
        /// </summary>
        void Save(bool recallOldVibItem, RecallReasonCodes? recallReason, CodedString itemSource);
        void Change(BasePrescriptionData vibItemData, IPrescribableObject prescribableObject);
        void SetToPrinted();
        void SendM1();
        void ReSendM1();
        void ExpireM1();
        /// <summary>
        /// Every argument after recallReason is optional: reason defaults to null and the four
        /// flags default to false.
        /// </summary>
        void Recall(RecallReasonCodes recallReason, string reason = null, bool overrideRecallPermissions = false, bool updateApprovedBy = false, bool isPatientPll = false, bool itemProposedToRecall = false);
        void SendM5();
        void ReSendM5();
        void ExpireM5();
        /// <summary>
        /// Tilbakekalling resolves through the using alias to the M96 V2021_02_01 type, which takes
        /// precedence over any type of the same name in the imported namespaces.
        /// </summary>
        void ProcessM5(MsgHead message, Tilbakekalling m96RecallInfo, string newReseptId);
        void ProcessM6(Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId);
        void ProcessSisteUtlevering(Guid sisteUtleveringDocumentId, Utlevering utlevering, string m10UtleveringsId);
        void ProcessM7(MsgHead message, Guid messageDocumentId);
        /// <summary>
        /// Unlike ProcessM6, this method also takes isM81 and paperPrescription flags.
        /// </summary>
        void ProcessM8(Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription);
        void SetToInRf();
        /// <summary>
        /// Takes the same MsgHead, Tilbakekalling and new id as ProcessM5.
        /// </summary>
        void SetToRecalledRf(MsgHead m5MsgHead, Tilbakekalling m96RecallInfo, string newReseptId);
        void SetToNotInRf(bool cleanRfStatus = false);
        void ImportToVib(Guid? responsibleDoctorId, bool dataAddedDuringImport);
        void Remove();
        void SetDeliveryRequest(EkspAnm ekspAnm, Guid? deliveryAgentId);
        void RemoveDeliveryRequest();
        /// <summary>
        /// responsibleDoctorId defaults to null and explicitAccept defaults to true when omitted.
        /// </summary>
        void Accept(Guid? responsibleDoctorId = null, bool explicitAccept = true);
        /// <summary>
        /// Reject and RejectForLinking are the only action methods that return a value, a VibItem.
        /// </summary>
        VibItem Reject();
        VibItem RejectForLinking(bool isLinkingOverDraft = false);
        void Pause();
        void Continue();
        /// <summary>
        /// ProcessM5, ProcessSisteUtlevering, RemoveDeliveryRequest, RejectForLinking, Continue and
        /// Discard have no Can* flag of their own here, so callers cannot pre-check them through
        /// this interface.
        /// </summary>
        void Discard(string discardReason);
    }
}
