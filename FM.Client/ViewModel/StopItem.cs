/*
 * Holds a snapshot of a prescription that is being stopped, built by copying fields from a
 * prescription info object and deriving others from them. FromVibListItemBase takes the info
 * object and name from a list item and passes them to FromVibItemInfo. FromVibItemInfo works out
 * recall ability, the stop date, the draft flags and the ATC code, then calls the constructor that
 * takes every field. The caller supplies whether a recall is required and an optional id that is
 * stored as IdOfAddQuestionToReject.
 */
using System;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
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

        public static StopItem FromVibListItemBase<TItem, TItemInfo>(VibListItemBase<TItem, TItemInfo> listItem, bool recallIsRequired, Guid? idOfAddQuestionToReject = default(Guid?))
            where TItem : VibListItemBase<TItem, TItemInfo>
            where TItemInfo : VibItemInfoBase
        {
            return FromVibItemInfo(listItem.ItemInfo, listItem.Name, recallIsRequired, idOfAddQuestionToReject);
        }

        /// <summary>
        /// Copies the fields from a prescription shown under the given name; the caller decides
        /// whether a recall is required.
        /// </summary>
        public static StopItem FromVibItemInfo(VibItemInfoBase item, string medicineName, bool recallIsRequired, Guid? idOfAddQuestionToReject = default(Guid?))
        {
            bool isLib = item.IsLib;
            // A library item must really be a LibItemInfo, or the cast throws.
            string atc = isLib ? ((LibItemInfo) item).AtcCode : item.AtcCode;
            Guid prescriptionId = item.VibItemId;
            // An item counts as being in RF when it is recallable by its state, RF status and
            // NotRecalledInRF flag, or when its state is InRf. A recall is offered only if the
            // item also reports CanRecall.
            bool isInRf = VibItemStates.IsRecallable(item.VibItemState, item.RfReseptStatus, item.NotRecalledInRF) || item.VibItemState == VibItemStates.InRf;
            bool canRecallFromRf = isInRf && item.CanRecall;
            // The treatment start date is later stored as PrescriptionCreatedDate.
            DateTime prescriptionStartDate = item.VibItemTreatmentStartDate;
            bool isLibItems = isLib;
            string stopComment = item.VibItemTreatmentStopComment;
            var stopReason = item.VibItemTreatmentStopReason;
            // The stop date is kept only when IsProposedToSeponate is true; otherwise Date is null
            // even if the item has a stop date.
            DateTime? stopDate = item.IsProposedToSeponate ? item.VibItemTreatmentStopDate : (DateTime?)null;
            var hasRefusjon = item.HasRefusjon;
            var requiresDrugAuthorization = item.RequiresDrugAuthorization;
            // RfId takes the item's PrescriptionId, which is a different value from VibItemId.
            var rfId = item.PrescriptionId;
            var prescriptionOwnerUserRole = item.PrescriptionOwnerUserRole;
            var currentDraftState = item.CurrentDraftState;
            // Prescriber is read without a null check, so the item must have one.
            var prescriberName = item.Prescriber.Name;
            var isDraftImport = VibItemStates.IsDraftImport(item.VibItemState, item.CurrentDraftState, item.PrescriptionType);
            // Any of three conditions makes the item a draft: the state is Draft, it is proposed
            // to seponate, or it is a draft recall. For example, an item in another state with
            // IsDraftRecall true counts as a draft.
            var isDraft = item.VibItemState == VibItemStates.Draft || item.IsProposedToSeponate || item.IsDraftRecall;
            // Positional arguments: stopComment fills Reason and stopReason fills CodedReason.
            return new StopItem(prescriptionId, medicineName, canRecallFromRf, prescriptionStartDate, isLibItems, stopComment, stopReason, stopDate, recallIsRequired, atc, hasRefusjon, requiresDrugAuthorization, rfId, prescriptionOwnerUserRole, currentDraftState, prescriberName,isDraftImport,isDraft,idOfAddQuestionToReject);
        }

        /// <summary>
        /// Stores every argument unchanged; medicineName becomes ItemName and stopDate becomes
        /// Date.
        /// </summary>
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
