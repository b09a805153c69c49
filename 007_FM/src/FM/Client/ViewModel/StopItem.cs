using System;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Immutable snapshot of everything needed to stop or recall one prescription.
    /// </summary>
    public class StopItem
    {
        public Guid VibItemId { get; }
        public string ItemName { get; }
        public bool CanRecallFromRf { get; }
        public DateTime PrescriptionCreatedDate { get; }
        public bool IsLib { get; }
        public string Reason { get; }
        public CodedString CodedReason { get; }
        public DateTime? Date { get; }

        public bool RecallIsRequired { get; }
        public string Atc { get; }
        public bool HasRefusjon { get; }
        public bool RequiresDrugAuthorization { get; }
        public string RfId { get; }
        public string PrescriptionOwnerUserRole { get; }
        public DraftStates CurrentDraftState { get; }
        public string PrescriberName { get; }
        public bool IsDraftImport { get; }
        public bool IsDraft { get; }

        public Guid? IdOfAddQuestionToReject { get; }

        /// <summary>
        /// Copies the fields from a list row; the caller decides whether a recall is required.
        /// </summary>
        public static StopItem FromVibListItemBase<TItem, TItemInfo>(VibListItemBase<TItem, TItemInfo> listItem, bool recallIsRequired, Guid? idOfAddQuestionToReject = default(Guid?))
            where TItem : VibListItemBase<TItem, TItemInfo>
            where TItemInfo : VibItemInfoBase
        {
            bool isLib = listItem.Item.IsLib;
            // The ATC code for lib items is read through the LibItemInfo cast.
            string atc = isLib ? ((LibItemInfo) listItem.ItemInfo).AtcCode : listItem.ItemInfo.AtcCode;
            Guid prescriptionId = listItem.Id;
            string medicineName = listItem.Name;
            // Recall is only possible when the item is in the register and the item allows recall.
            bool canRecallFromRf = listItem.IsInRf && listItem.Item.CanRecall;
            DateTime prescriptionStartDate = listItem.Item.VibItemTreatmentStartDate;
            bool isLibItems = isLib;
            string stopComment = listItem.Item.VibItemTreatmentStopComment;
            var stopReason = listItem.Item.VibItemTreatmentStopReason;
            // A stop date is kept only when a stop has been proposed; otherwise it is null.
            DateTime? stopDate = listItem.Item.IsProposedToSeponate ? listItem.Item.VibItemTreatmentStopDate : (DateTime?)null;
            var hasRefusjon = listItem.ItemInfo.HasRefusjon;
            var requiresDrugAuthorization = listItem.RequiresDrugAuthorization;
            var rfId = listItem.PrescriptionId;
            var prescriptionOwnerUserRole = listItem.ItemInfo.PrescriptionOwnerUserRole;
            var currentDraftState = listItem.ItemInfo.CurrentDraftState;
            // Throws if Prescriber is null.
            var prescriberName = listItem.ItemInfo.Prescriber.Name;
            var isDraftImport = VibItemStates.IsDraftImport(listItem.ItemInfo.VibItemState, listItem.ItemInfo.CurrentDraftState, listItem.ItemInfo.PrescriptionType);
            // Counts as a draft when in draft state, proposed for stop, or a draft recall.
            var isDraft = listItem.ItemInfo.VibItemState == VibItemStates.Draft || listItem.ItemInfo.IsProposedToSeponate || listItem.ItemInfo.IsDraftRecall;
            return new StopItem(prescriptionId, medicineName, canRecallFromRf, prescriptionStartDate, isLibItems, stopComment, stopReason, stopDate, recallIsRequired, atc, hasRefusjon, requiresDrugAuthorization, rfId, prescriptionOwnerUserRole, currentDraftState, prescriberName,isDraftImport,isDraft,idOfAddQuestionToReject);
        }

        public StopItem(Guid vibItemId, string medicineName, bool canRecallFromRf, DateTime prescriptionCreatedDate, bool isLib, string reason, CodedString codedReason, DateTime? stopDate, bool recallIsRequired, string atc, bool hasRefusjon, bool requiresDrugAuthorization, string rfId, string prescriptionOwnerUserRole, DraftStates currentDraftState, string prescriberName, bool isDraftImport, bool isDraft, Guid? idOfAddQuestionToReject = null)
        {
            VibItemId = vibItemId;
            ItemName = medicineName;
            CanRecallFromRf = canRecallFromRf;
            PrescriptionCreatedDate = prescriptionCreatedDate;
            IsLib = isLib;
            Reason = reason;
            CodedReason = codedReason;
            Date = stopDate;
            RecallIsRequired = recallIsRequired;
            Atc = atc;
            HasRefusjon = hasRefusjon;
            RequiresDrugAuthorization = requiresDrugAuthorization;
            RfId = rfId;
            PrescriptionOwnerUserRole = prescriptionOwnerUserRole;
            CurrentDraftState = currentDraftState;
            PrescriberName = prescriberName;
            IsDraftImport = isDraftImport;
            IsDraft = isDraft;
            IdOfAddQuestionToReject = idOfAddQuestionToReject;
        }
    }
}
