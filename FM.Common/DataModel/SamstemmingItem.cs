using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.Framework;

namespace FM.Common.DataModel
{
    /// <summary>
    /// One medication (LIB) prescription on either side of the medication reconciliation: a local
    /// item, or one from the prescription exchange (M96), the pharmacy's list (M25) or the core
    /// record (KJ); with its history, its state in the exchange and what the user may do with it.
    /// </summary>
    [DataContract]
    public class SamstemmingItem
    {
        /// <summary>
        /// The local VIB item's id; null for an item that exists only outside.
        /// </summary>
        [DataMember] public Guid? InternalId { get; set; }
        [DataMember] public Guid? LibId { get; set; }
        [DataMember] public string ReseptId { get; set; }
        [DataMember] public string NewReseptId { get; set; }
        [DataMember] public Guid OriginalMatchedVibItemId { get; set; }
        [DataMember] public Guid? UndoableParentVibItemId { get; set; }

        [DataMember] public string Name { get; set; }
        [DataMember] public CodedString Type { get; set; }
        [DataMember] public string Atc { get; set; }
        [DataMember] public string ActiveIngredient { get; set; }
        [DataMember] public IList<SortedStrength> SortedStrength { get; set; }
        [DataMember] public string Bruk { get; set; }
        [DataMember] public string Bruksomrade { get; set; }
        [DataMember] public string Dssn { get; set; }
        [DataMember] public string Refusjon { get; set; }
        [DataMember] public string Reit { get; set; }
        [DataMember] public string PackageInformationDetails { get; set; }
        [DataMember] public string SpcLink { get; set; }
        [DataMember] public bool IsKosttilskudd { get; set; }
        [DataMember] public ReseptDokLegemiddel ReseptDokLegemiddel { get; set; }
        [DataMember] public XElement EVibElement { get; set; }
        [DataMember] public PrescriptionNode PrescriptionNode { get; set; }
        [DataMember] public IList<CaveResultItem> CaveItems { get; set; }
        [DataMember] public IList<PrescriptionQuestion> PrescriptionQuestions { get; set; }
        [DataMember] public IList<PrescriptionQuestion> MessageFromDoctor { get; set; }

        [DataMember] public DateTime? CreateDate { get; set; }
        [DataMember] public DateTime PrescriptionIssueDate { get; set; }
        [DataMember] public DateTime? PrescribedDate { get; set; }
        [DataMember] public string PrescribedBy { get; set; }
        [DataMember] public string PrescriberOrganization { get; set; }
        [DataMember] public Prescriber Prescriber { get; set; }
        [DataMember] public string PrescriptionOwnerUserRole { get; set; }
        [DataMember] public Guid? CreatedBy { get; set; }
        [DataMember] public Guid? LastEditedBy { get; set; }
        [DataMember] public string ProposedBy { get; set; }

        [DataMember] public CodedString CurrentVibItemState { get; set; }
        [DataMember] public DraftStates DraftState { get; set; }
        [DataMember] public CodedString StateInRf { get; set; }
        [DataMember] public DateTime? StateChangedDate { get; set; }
        [DataMember] public TreatmentStop TreatmentStop { get; set; }
        [DataMember] public DateTime? StopDate { get; set; }
        [DataMember] public bool AutoStopped { get; set; }
        [DataMember] public bool IsExpired { get; set; }
        [DataMember] public bool IsFullyDelivered { get; set; }
        [DataMember] public IList<DeliveryDetail> DeliveryInfo { get; set; }
        [DataMember] public IList<DeliverySummaryInfo> DeliverySummaryInfo { get; set; }
        [DataMember] public RfIdHistoryInfo RfIdHistoryInfo { get; set; }
        [DataMember] public DischargeState DischargeState { get; set; }
        [DataMember] public EpjStatus EpjStatus { get; set; }

        [DataMember] public bool IsExternal { get; set; }
        [DataMember] public bool FromM25 { get; set; }
        [DataMember] public bool FromM96 { get; set; }
        [DataMember] public bool FromKj { get; set; }
        [DataMember] public bool IsPaperM8 { get; set; }
        [DataMember] public bool IsHeadOfHistoryChain { get; set; }
        [DataMember] public bool Deleted { get; set; }
        [DataMember] public bool IsRemoved { get; set; }
        [DataMember] public bool IsDiscarded { get; set; }
        [DataMember] public string DiscardComment { get; set; }
        [DataMember] public bool DiscardedInCurrentSession { get; set; }
        [DataMember] public bool WasAdded { get; set; }
        [DataMember] public bool IsProposedToSeponate { get; set; }
        [DataMember] public bool IsDraftRecall { get; set; }
        [DataMember] public string DraftRecallComment { get; set; }
        [DataMember] public User RecallProposedBy { get; set; }
        [DataMember] public string RecallReason { get; set; }
        [DataMember] public bool NotRecalledInRF { get; set; }
        [DataMember] public bool IsStoppedRfNotRecalled { get; set; }
        [DataMember] public bool IsDraftChainFromImport { get; set; }
        [DataMember] public bool ImportedWithReseptChanges { get; set; }
        [DataMember] public bool IsRegRenewedFromRf { get; set; }
        [DataMember] public bool IsRfLibItemDifferentFromResept { get; set; }
        [DataMember] public bool RfReseptsAreDifferent { get; set; }
        [DataMember] public bool ReseptIdLocallyKnown { get; set; }
        [DataMember] public bool MatchedItemStopUpdatedInSession { get; set; }
        [DataMember] public bool UseM251OrgForStopInfo { get; set; }
        [DataMember] public bool HasSignedM1 { get; set; }
        [DataMember] public bool HasMismatchedDosing { get; set; }
        [DataMember] public bool RequiresDrugAuthorization { get; set; }
        [DataMember] public bool CanBeAnticoagulant { get; set; }
        [DataMember] public bool IsAnticoagulant { get; set; }
        [DataMember] public bool NeedsClientRefresh { get; set; }
        [DataMember] public bool RequiresNewTreatment { get; set; }
        [DataMember] public bool ShouldBeRejected { get; set; }

        [DataMember] public bool CanRecall { get; set; }
        [DataMember] public bool CanUndo { get; set; }
        [DataMember] public bool CanAdd { get; set; }
        [DataMember] public bool CanLink { get; set; }
        [DataMember] public bool VibItemCanAccept { get; set; }
        [DataMember] public bool VibItemCanReject { get; set; }

        [DataMember] public LibItemInfo LocalLibItemInfo { get; set; }
        [DataMember] public VibItemInfoBase ExternalVibItem { get; set; }
        [DataMember] public SamstemmingItem PreviousItem { get; set; }
        [DataMember] public List<SamstemmingItem> ImmediateHistory { get; set; }
        [DataMember] public IList<SamstemmingItem> HistoryItems { get; set; }

        /// <summary>
        /// The server's item built from the incoming message; not sent to the client.
        /// </summary>
        public VibItem IncomingVibItem { get; set; }

        [DataMember] public DateTime? LastFullM95Time { get; private set; }
        [DataMember] public DateTime? LastM95Time { get; private set; }
        [DataMember] public DateTime? LastKjLookup { get; private set; }
        [DataMember] public DateTime? LastReceivedM251Time { get; set; }
        [DataMember] public bool WillNotBeUpdatedByRfLookup { get; private set; }

        public bool IsDraft => this.CurrentVibItemState == VibItemStates.Draft;

        public bool IsDraftImport => VibItemStates.IsDraftImport(this.CurrentVibItemState, this.DraftState, this.Type);

        public bool IsLinkingDraft => VibItemDraftStates.IsLinkDraft(this.DraftState);

        /// <summary>
        /// The item's own prescription carries a reimbursement basis.
        /// </summary>
        public bool HasRefusjon => !string.IsNullOrWhiteSpace(this.Refusjon);

        /// <summary>
        /// The prescription can no longer be dispensed: it has run out or all is delivered.
        /// </summary>
        public bool IsNotPotentiallyEkspederbare => this.IsExpired || this.IsFullyDelivered;

        /// <summary>
        /// The item's local or external prescription may be accepted as is.
        /// </summary>
        public bool CanAccept => this.VibItemCanAccept;

        /// <summary>
        /// The prescription behind the item may be stopped.
        /// </summary>
        public bool CanStop => (this.LocalLibItemInfo ?? this.ExternalVibItem)?.CanStopPrescription ?? false;

        /// <summary>
        /// True when the item has no stop, or its stop has not come yet.
        /// </summary>
        public bool IsNotStopped(IClock clock)
        {
            return this.TreatmentStop == null || !this.TreatmentStop.IsStopped(clock, false);
        }

        /// <summary>
        /// Two items hold the same prescription when they name the same drug with the same ATC,
        /// use, area of use, dosing, reimbursement, reiterations and stop date.
        /// </summary>
        public bool IsEqual(SamstemmingItem other)
        {
            if (other == null)
            {
                return false;
            }

            return this.Name == other.Name &&
                   this.Atc == other.Atc &&
                   this.Bruk == other.Bruk &&
                   this.Bruksomrade == other.Bruksomrade &&
                   this.Dssn == other.Dssn &&
                   this.Refusjon == other.Refusjon &&
                   this.Reit == other.Reit &&
                   this.TreatmentStop?.StopDate.Date == other.TreatmentStop?.StopDate.Date;
        }

        /// <summary>
        /// A copy of this item; lists and referenced objects are shared with it.
        /// </summary>
        public SamstemmingItem Clone()
        {
            return (SamstemmingItem)this.MemberwiseClone();
        }

        /// <summary>
        /// The times of the patient's last lookups, which tell how old the external item's
        /// information may be.
        /// </summary>
        public void SetStaleSpanParams(DateTime? lastFullM95Time, DateTime? lastM95Time, DateTime? lastKjLookup, bool willNotBeUpdatedByRfLookup, DateTime? lastReceivedM251Time)
        {
            this.LastFullM95Time = lastFullM95Time;
            this.LastM95Time = lastM95Time;
            this.LastKjLookup = lastKjLookup;
            this.WillNotBeUpdatedByRfLookup = willNotBeUpdatedByRfLookup;
            this.LastReceivedM251Time = lastReceivedM251Time;
        }

        public void UpdatePrescriber(string prescribedBy, string organizationName, DateTime prescribedDate, Prescriber prescriber)
        {
            this.PrescribedBy = prescribedBy;
            this.PrescriberOrganization = organizationName;
            this.PrescribedDate = prescribedDate;
            this.Prescriber = prescriber;
        }

        /// <summary>
        /// The prescriber as the sender of the prescription (M1): the health professional's name,
        /// the organisation and the message date. Nothing changes without a sender.
        /// </summary>
        public void UpdatePrescriber(MsgHead.V2006_05_24.MsgHead m1, bool showLastNameFirstInFullName)
        {
            var sender = m1?.MsgInfo?.Sender;
            if (sender?.Organisation == null)
            {
                return;
            }

            this.UpdatePrescriber(
                sender.Organisation.HealthcareProfessional?.FullName(showLastNameFirstInFullName),
                sender.Organisation.OrganisationName,
                m1.MsgInfo.GenDate,
                this.Prescriber);
        }

        /// <summary>
        /// The prescription's status in the exchange and the local item's state.
        /// </summary>
        public void UpdateRfStatus(CodedString reseptStatus, CodedString vibItemState)
        {
            this.StateInRf = reseptStatus;
            this.CurrentVibItemState = vibItemState;
        }

        /// <summary>
        /// Where the item came from (pharmacy list, core record, paper M8).
        /// </summary>
        public void UpdateItemSource(CodedString itemSource)
        {
            this.FromM25 = CodingSystems.ItemSource.FromM25(itemSource);
            this.FromKj = CodingSystems.ItemSource.FromKj(itemSource);
            this.IsPaperM8 = CodingSystems.ItemSource.FromPaperM8(itemSource);
        }
    }
}
