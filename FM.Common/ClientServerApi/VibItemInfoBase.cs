/*
 * Builds a serializable snapshot of one prescription item for the client. The protected
 * constructor copies identity, state, people, patient, stop, recall, delivery and reimbursement
 * data out of a ReseptViewerBase and its VibItem, and takes permission flags the caller has
 * already decided. LibItemInfo, NibItemInfo and FibItemInfo are registered as known types, so
 * instances of those subclasses can be serialized where this base type is declared. After
 * construction, Update and Set methods let code change the state, stop data, delivery details and
 * a few flags without rebuilding the object. Query methods combine state codes, flags and an
 * IClock to answer questions about stopping, pending recall and medication review.
 */
namespace FM.Common.ClientServerApi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.Viewer;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using Patient = DataModel.MsgHead.V2006_05_24.Patient;
    using LibViewer = VALMEBEX.Common.DataModel.Viewer.LibViewer;

    /// <summary>
    /// Only members marked DataMember are serialized. DisplayName, IsLib, IsNib, IsFib, IsVaccine,
    /// CanFetchDeliveryInfo and ReseptDokLegemiddel are not, and the serializer runs no
    /// constructor, so after deserialization they hold default values or whatever a subclass
    /// computes. RfReseptStatus and IsDeliveryInfoComplete travel only through their private
    /// backing fields.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LibItemInfo))]
    [KnownType(typeof(NibItemInfo))]
    [KnownType(typeof(FibItemInfo))]
    public abstract class VibItemInfoBase
    {
        /// <summary>
        /// Holds the untyped XML of the status. The RfReseptStatus property casts it back to a CS
        /// on every read, and a null status stays null in both directions.
        /// </summary>
        [DataMember]
        private XElement rfReseptStatus; // Serialized as XML instance due to size limitation in serialization

        /// <summary>
        /// Backing field for IsDeliveryInfoComplete. Deserialization writes this field directly, so
        /// the setter's NotInRf and comparison logic runs only on the side that builds or updates
        /// the object.
        /// </summary>
        [DataMember]
        private bool? isDeliveryInfoComplete; // get, set is implemented in property

        /// <summary>
        /// Supplied by each subclass and not serialized, so the receiving side must be able to
        /// compute it from its own serialized data.
        /// </summary>
        public abstract string DisplayName { get; }

        /// <summary>
        /// Fixed by the constructor from the VibItem; it changes afterwards only through
        /// UpdateVibItemId.
        /// </summary>
        [DataMember]
        public Guid VibItemId { get; private set; }

        [DataMember]
        public string ReseptId { get; private set; }

        [DataMember]
        public string NewReseptId { get; private set; }

        [DataMember]
        public string PrescriptionId { get; private set; }

        [DataMember]
        public Guid HistoryGroupId { get; set; }

        [DataMember]
        public bool VibItemIsHeadOfHistoryChain { get; set; }

        [DataMember]
        public string HprId { get; private set; }

        /// <summary>
        /// CanBeReviewed, IsStoppedButPendingRecall and the IsDeliveryInfoComplete setter compare
        /// this against VibItemStates codes. After construction it is changed only by
        /// UpdateCurrentState.
        /// </summary>
        [DataMember]
        public CodedString VibItemState { get; private set; }

        [DataMember]
        public CodedString PrescriptionType { get; private set; }

        [DataMember]
        public CodedString MultidosePrescriptionType { get; private set; }

        [DataMember]
        public bool IsDeleted { get; private set; }

        [DataMember]
        public DateTime? DeletedTime { get; private set; }

        [DataMember]
        public string DeletedForReason { get; private set; }

        [DataMember]
        public string DeletedByUserId { get; private set; }

        [DataMember]
        public bool IsLocked { get; private set; }

        /// <summary>
        /// DateTime.MinValue stands in for a VibItem that has no treatment start date.
        /// </summary>
        [DataMember]
        public DateTime VibItemTreatmentStartDate { get; private set; }

        /// <summary>
        /// Exact persisted stop time. IsStoppedInFuture uses it to decide whether a stop dated
        /// today has already taken effect.
        /// </summary>
        [DataMember]
        public DateTime? VibItemTreatmentPersistedStopTime { get; private set; }

        /// <summary>
        /// DateTime.MinValue when there is no TreatmentStop. UpdateTreatmentStopInfo and
        /// UpdateTreatmentStopDate overwrite it.
        /// </summary>
        [DataMember]
        public DateTime VibItemTreatmentStopDate { get; private set; }

        [DataMember]
        public DateTime? VibItemTreatmentStopActionTime { get; set; }

        [DataMember]
        public string VibItemTreatmentStopComment { get; private set; }

        [DataMember]
        public CodedString VibItemTreatmentStopReason { get; private set; }

        [DataMember]
        public bool VibItemTreatmentStopStoppedActivelyByUser { get; private set; }

        [DataMember]
        public string VibItemTreatmentStoppedByExternalName { get; private set; }

        [DataMember]
        public Guid? VibItemDiscontinuationId { get; private set; }

        [DataMember]
        public bool InVib { get; set; }

        [DataMember]
        public bool NotImportedToVib { get; set; }

        /// <summary>
        /// DateTime.MinValue when the VibItem has none. NewDeliveryDetails replaces it with the
        /// date of the first delivery detail.
        /// </summary>
        [DataMember]
        public DateTime LastDeliveryDate { get; set; }

        [DataMember]
        public DateTime PrescriptionIssueDate { get; private set; }

        [DataMember]
        public DateTime PrescriptionCreateTime { get; private set; } // When the original prescription entered the system

        [DataMember]
        public DateTime PrescriptionOldestVersionCreateTime { get; private set; } // When the original draft was entered

        [DataMember]
        public string RefNr { get; private set; }

        [DataMember]
        public DateTime PatientDateOfBirth { get; private set; }

        [DataMember]
        public string PatientGender { get; private set; }

        [DataMember]
        public string PatientFnr { get; private set; }

        [DataMember]
        public string PatientDnr { get; private set; }

        [DataMember]
        public string GivenName { get; private set; }

        [DataMember]
        public string FamilyName { get; private set; }

        [DataMember]
        public string MiddleName { get; private set; }

        [DataMember]
        public string PatientFullName { get; private set; }

        [DataMember]
        public string StrengthWithUnit { get; set; }

        [DataMember]
        public bool RfStoppedAtTimeOfDayButNotRecalled { get; set; }

        [DataMember]
        public bool NeedsPllHandlingForStopped { get; set; }

        [DataMember]
        public string RfReseptHasBeenLinkedToLocalVibName { get; set; }

        /// <summary>
        /// All Can* flags are copied from constructor arguments and not derived here. Only CanUndo
        /// changes later, through SetCanUndo or UpdateTreatmentStopInfo with setCanUndo true.
        /// </summary>
        [DataMember]
        public bool CanRecall { get; private set; }

        [DataMember]
        public bool CanImport { get; private set; }

        [DataMember]
        public bool CanRemove { get; private set; }

        [DataMember]
        public bool CanUndo { get; private set; }

        [DataMember]
        public bool CanAccept { get; private set; }

        [DataMember]
        public bool CanReject { get; private set; }

        [DataMember]
        public bool CanChange { get; private set; }

        [DataMember]
        public bool CanRenewWithChange { get; private set; }

        [DataMember]
        public bool CanRenew { get; private set; }

        [DataMember]
        public string ReasonForCannotRenew { get; private set; }

        [DataMember]
        public bool CanStopPrescription { get; private set; }

        [DataMember]
        public ErrorInfo ErrorInfo { get; private set; }

        /// <summary>
        /// Typed view over the XElement field. Reads cast the XML to CS and writes store
        /// value.Untyped, so the typed object itself is never kept.
        /// </summary>
        public DataModel.Stds.CS RfReseptStatus
        {
            get { return this.rfReseptStatus == null ? null : (DataModel.Stds.CS)this.rfReseptStatus; }
            set { this.rfReseptStatus = value == null ? null : value.Untyped; }
        }

        [DataMember]
        public DateTime? LastStatusChange { get; set; }


        /// <summary>
        /// The base class answers false for all four kinds. CanBeReviewed and
        /// IsActiveLegemiddelgjennomgangMedicine require IsLib, so they return false for any
        /// subclass that does not override it.
        /// </summary>
        public virtual bool IsLib => false;

        public virtual bool IsNib => false;

        public virtual bool IsFib => false;

        public virtual bool IsVaccine => false;
        
        /// <summary>
        /// The constructor sets this and IsPreparation to true only when the viewer is a LibViewer;
        /// every other viewer gives false.
        /// </summary>
        [DataMember]
        public bool IsFreeTextPrescription { get; private set; }

        [DataMember]
        public bool IsPreparation { get; private set; }

        [DataMember]
        public bool IsImportedFromAnotherPatient { get; set; }

        [DataMember]
        public bool CannotBeUniquelyLinkedToPatient { get; set; }

        [DataMember]
        public bool KnowPrescriptionForAnotherPatient { get; private set; }

        [DataMember]
        public bool PreviousRecallFailed { get; private set; }

        [DataMember]
        public string InstitutedBy { get; private set; }

        [DataMember]
        public string InstitutedByHprId { get; private set; }

        [DataMember]
        public string RegisteredByHprId { get; private set; }

        [DataMember]
        public string RegisteredBy { get; private set; }

        [DataMember]
        public string PrescribedBy { get; private set; }

        [DataMember]
        public string LastEditedBy { get; private set; }

        [DataMember]
        public Guid? LastEditedByUserId { get; private set; }

        [DataMember]
        public string ApprovedBy { get; private set; }

        [DataMember]
        public string RequestedBy { get; private set; }
        
        /// <summary>
        /// The constructor copies the VibItem's Prescriber. The protected setter lets subclasses
        /// replace it.
        /// </summary>
        [DataMember]
        public Prescriber Prescriber { get; protected set; }

        [DataMember]
        public string LastChangeMadeByUserName { get; private set; }

        [DataMember]
        public Guid? LastChangeMadeByUserId { get; private set; }

        [DataMember]
        public bool HasDeliveryRequest { get; private set; }

        [DataMember]
        public string DeliveryRequestAgentHerId { get; private set; }

        /// <summary>
        /// When filled from an M5 sender, this holds the given and family name followed by a
        /// newline. Otherwise it stays empty.
        /// </summary>
        [DataMember]
        public string RecalledBy { get; private set; }

        [DataMember]
        public string RecallReason { get; private set; }

        [DataMember]
        public Guid? RecallProposedByUserId { get; private set; }

        [DataMember]
        public DateTime? RecallDate { get; private set; }

        [DataMember]
        public string DeliveryRequestDescription { get; private set; }

        [DataMember]
        public string DeliveryPharmacyName { get; private set; }

        [DataMember]
        public string TemplateName { get; set; }
        [DataMember]
        public string TemplateId { get; set; }

        [DataMember]
        public TemplateScope Scope { get; set; }

        [DataMember]
        public Guid PreviousVibItemId { get; private set; }

        [DataMember]
        public DateTime? ReseptSentDate { get; private set; }

        /// <summary>
        /// Generation time of the viewer. It is compared with the last review date to split
        /// medicines into reviewed and not yet reviewed.
        /// </summary>
        [DataMember]
        public DateTime GenDate { get; private set; }

        [DataMember]
        public string Comment { get; private set; }

        [DataMember]
        public bool IsProposedToSeponate { get; private set; }

        [DataMember]
        public bool IsDraftRecall { get; private set; }

        [DataMember]
        public bool IsDiscarded { get; private set; }

        [DataMember]
        public bool IsRemovedLocally { get; private set; }

        [DataMember]
        public DraftStates CurrentDraftState { get; private set; }

        [DataMember]
        public CodedString MultidoseProposedLibStatus { get; set; }

        [DataMember]
        public IList<PrescriptionQuestion> PrescriptionQuestions { get; set; }

        [DataMember]
        public bool NotRecalledInRF { get; set; }

        /// <summary>
        /// True only while a recall message is pending or has failed (M5Pending or M5Failed) and
        /// the TreatmentStop also reports the item as stopped at the clock's time.
        /// </summary>
        public bool IsStoppedButPendingRecall(IClock clock)
        {
            return (this.VibItemState == VibItemStates.M5Pending || this.VibItemState == VibItemStates.M5Failed) && this.IsStopped(clock);
        }

        /// <summary>
        /// A missing TreatmentStop means not stopped. Otherwise the stop object decides, with false
        /// passed as its second argument.
        /// </summary>
        public bool IsStopped(IClock clock)
        {
            if (this.TreatmentStop == null)
            {
                return false;
            }
            return this.TreatmentStop.IsStopped(clock, false);
        }

        /// <summary>
        /// Requires both an item source recognised as coming from M25 and a current stop. A stopped
        /// item from any other source gives false.
        /// </summary>
        public bool IsStoppedAndInM25(IClock clock)
        {
            return CodingSystems.ItemSource.FromM25(this.ItemSource) && this.IsStopped(clock);
        }

        /// <summary>
        /// True when the item is in the list, is a Lib and is reviewable, and either no review has
        /// happened yet or GenDate is strictly later than the review. For example, with a review at
        /// 09:00 and GenDate at 10:00 the same day, the item counts as active. With no review date
        /// at all, every reviewable item counts.
        /// </summary>
        public bool IsActiveLegemiddelgjennomgangMedicine(DateTime? lastReviewDate)
        {
            return this.InVib && this.IsLib && (!lastReviewDate.HasValue || this.GenDate > lastReviewDate.Value) && this.CanBeReviewed();
        }

        /// <summary>
        /// Complement of the date test above: a review must exist and GenDate must be at or before
        /// it. A GenDate equal to the review time counts as reviewed, not as active.
        /// </summary>
        public bool HasBeenReviewed(DateTime? lastReviewDate)
        {
            return lastReviewDate != null && this.GenDate <= lastReviewDate.Value && this.CanBeReviewed();
        }

        /// <summary>
        /// Excludes items outside the list and non-Lib items. Among the rest, only the states
        /// Draft, M5Pending and M5Failed are excluded, and only when the item is neither a draft
        /// recall nor proposed to be stopped. For example, a Draft item proposed to be stopped is
        /// reviewable, while an M5Pending item with neither flag is not. M1Pending and M1Failed are
        /// listed separately but would also pass the final clause.
        /// </summary>
        public bool CanBeReviewed()
        {
            return this.InVib &&
                   this.IsLib &&
                   (this.IsDraftRecall || this.IsProposedToSeponate ||
                    this.VibItemState == VibItemStates.M1Pending || this.VibItemState == VibItemStates.M1Failed ||
                    (this.VibItemState != VibItemStates.Draft && this.VibItemState != VibItemStates.M5Pending && this.VibItemState != VibItemStates.M5Failed));
        }

        [DataMember]
        public DateTime? ReseptPrintDate { get; private set; }

        [DataMember]
        public bool IsMerged { get; set; }

        [DataMember]
        public bool IsEpjMerged { get; set; }

        [DataMember]
        public CodedString ItemSource { get; set; }

        [DataMember]
        public bool IsRejectedPharmacyProposal { get; set; }

        [DataMember]
        public DeliveryModes DeliveryMode { get; set; }

        [DataMember]
        public bool M253ChangedDeliveryMode { get; set; }

        /// <summary>
        /// Both dosing dates stay null, and HasM25Delivery stays false, unless the VibItem has a
        /// latest dispensing record.
        /// </summary>
        [DataMember]
        public DateTime? SisteUtleveringFirstDosingDate { get; private set; }

        [DataMember]
        public DateTime? SisteUtleveringLastDosingDate { get; private set; }

        [DataMember]
        public bool HasM25Delivery { get; private set; }

        [DataMember]
        public bool IsLaterEdit { get; set; }

        [DataMember]
        public string AtcCode { get; private set; }

        [DataMember]
        public bool WillNotBeUpdatedByRfLookup { get; private set; }

        [DataMember]
        public bool HasRefusjon { get; private set; }

        [DataMember]
        public bool RequiresDrugAuthorization { get; private set; }

        [DataMember]
        /// <summary>
        /// If linking occured, the new old vibitem which is similar, but not identical to the new vibitem draft
        /// </summary>
        public bool ReplacedByLinking { get; set; }

        [DataMember]
        public bool IsDraftImportFromLinking { get; set; }

        [DataMember]
        public bool IsDraftImport { get; set; }

        [DataMember]
        public bool IsDraftChainFromImport { get; set; }

        /// <summary>
        /// Built once in the constructor. Its completeness argument comes from the VibItem's own
        /// delivery info, not from the viewer's DeliveryDetails list.
        /// </summary>
        [DataMember]
        public PrescriptionNode PrescriptionNode { get; private set; }

        /// <summary>
        /// The constructor fills this from the viewer, and NewDeliveryDetails can replace it later.
        /// Assigning it directly does not recompute IsDeliveryInfoComplete.
        /// </summary>
        [DataMember]
        public IList<DeliveryDetail> DeliveryDetails { get; set; }

        [DataMember]
        public IList<DeliverySummaryInfo> DeliverySummaries { get; private set; }

        /// <summary>
        /// true if simple check of VibItem.DeliverySummaries versus VibItem.DeliveryDetails.Count
        /// succeeds, unless VibItemState is NotInRf in which case true is returned but is of little relevance
        /// Note that this does not check whether the delivery summaries are correct if number of summaries equals number of details
        /// </summary>
        public bool? IsDeliveryInfoComplete
        {
            get
            {
                return isDeliveryInfoComplete;
            }

            set
            {
                // For an item in state NotInRf, any value is stored as true. Otherwise an explicit
                // value is stored as given, and null triggers a fresh comparison of
                // DeliveryDetails and DeliverySummaries against LastKnownM96Time. This makes null
                // a request to compute, so VibItemState, both lists and LastKnownM96Time must
                // already be set when the setter runs.
                this.isDeliveryInfoComplete = this.VibItemState != VibItemStates.NotInRf ?
                    value.HasValue ? value : DeliveryDetail.CompareDetailsAndSummaries(this.DeliveryDetails, this.DeliverySummaries, this.LastKnownM96Time) : true;
            }
        }

        /// <summary>
        /// Time of the last M96 query, passed in by the caller. The delivery comparisons both here
        /// and in PrescriptionNode use it.
        /// </summary>
        [DataMember]
        public DateTime? LastKnownM96Time { get; private set; }

        [DataMember]
        public bool HasSignedM1 { get; set; }

        /// <summary>
        /// if true, enabled 'Oppdater leveringsinformasjon' (M97) button in UI
        /// </summary>
        public bool CanFetchDeliveryInfo { get; private set; }

        /// <summary>
        /// Set only when the prescription carries a medicine document, and not serialized.
        /// </summary>
        public ReseptDokLegemiddel ReseptDokLegemiddel { get; private set; }

        [DataMember]
        public User PreviousDraftCreatedBy { get; private set; }

        [DataMember]
        public string PrescriptionOwnerUserRole { get; set; }
        [DataMember]
        public string Atc { get; set; }
        [DataMember]
        public PrescriptionPropertyDiff PropertyDiffFromPrevious { get; private set; }
        [DataMember]
        public ReseptComparison LocalPublicDiff { get; private set; }
        [DataMember]
        public bool PreviousItemHasPendingM5 { get; set; }
        [DataMember]
        public Guid? PublicM1DocumentId { get; private set; }

        /// <summary>
        /// IsStopped reads this object. UpdateTreatmentStopInfo refreshes only the flattened
        /// VibItemTreatment* fields, which IsStoppedInFuture uses, and leaves this object as it
        /// was.
        /// </summary>
        [DataMember]
        public TreatmentStop TreatmentStop { get; private set; }

        [DataMember]
        public bool HasOtherHeadTreatment { get; private set; }

        [DataMember]
        public bool HasOtherVisibleHeadTreatment { get; private set; }

        [DataMember]
        public bool HasOtherStoppedHeadTreatment { get; private set; }

        [DataMember]
        public Guid? OtherTreatmentPrescriptionId { get; private set; }

        [DataMember]
        public RfIdHistoryInfo RfIdHistoryInfo { get; private set; }

        [DataMember]
        public bool HasMismatchingDosing { get; private set; }

        /// <summary>
        /// Copies all data from the viewer in one pass. Several steps depend on the order:
        /// LastKnownM96Time, DeliverySummaries and DeliveryDetails are assigned before
        /// IsDeliveryInfoComplete is set to null, which triggers the comparison.
        /// UpdateTreatmentStopInfo runs before CanUndo is assigned from canUndo, so the argument
        /// value is what remains. viewer.VibItem and its PrescriptionProperties are dereferenced
        /// without checks, so both must be present.
        /// </summary>
        protected VibItemInfoBase(ReseptViewerBase viewer, bool canRecall, bool canImport, bool canRemove, bool canUndo, bool canAccept, bool canReject, bool canChange, bool canRenew, bool canRenewWithChange, bool canStopPrescription, User prescriptionRegisteredByUser, DateTime? reseptSendDate, DateTime? reseptPrintDate, User lastEditedByUser, User approvedBy, User lastChangeMadeByUser, User requestedBy, bool isProposedToSeponate, bool willNotBeUpdatedByRfLookup, DateTime? lastM96QueryTime, User previousDraftCreatedBy, CodedString multidoseProposedLibStatus = null,  IEnumerable<PrescriptionQuestion> questions = null, string newReseptId = null, string reseptId = null, string reasonForCannotRenew = null)
        {
            this.VibItemId = viewer.VibItem.Id;
            this.ReseptId = reseptId;
            this.NewReseptId = newReseptId;
            this.PrescriptionId = viewer.VibItem.RfId;
            this.HistoryGroupId = viewer.VibItem.HistoryGroupId;
            this.VibItemIsHeadOfHistoryChain = viewer.VibItem.IsHeadOfHistoryChain;
            this.PreviousVibItemId = viewer.VibItem.PreviousVibItemId;
            this.HprId = viewer.GetHprIdOfHcProfessional();
            this.VibItemState = viewer.VibItem.CurrentState;
            this.PrescriptionType = viewer.VibItem.PrescriptionType;
            this.MultidosePrescriptionType = viewer.VibItem.MultidosePrescriptionType;
            this.IsLocked = viewer.IsLocked;
            this.IsMerged = viewer.IsMerged;
            this.IsEpjMerged = viewer.IsEpjMerged;
            this.ItemSource = viewer.ItemSource;
            this.IsDeleted = viewer.VibItem.IsDeleted;
            this.IsDiscarded = viewer.VibItem.IsDiscarded;
            this.IsRemovedLocally = viewer.VibItem.IsRemovedLocally;
            this.PrescriptionOwnerUserRole = viewer.VibItem.PrescriptionOwnerUserRole;
            this.NotRecalledInRF = viewer.VibItem.NotRecalledInRF;
            this.Atc = viewer.VibItem.Atc;
            this.PropertyDiffFromPrevious = viewer.VibItem.DraftDiff;
            this.LocalPublicDiff = viewer.VibItem.LocalPublicDiff;
            this.PublicM1DocumentId = viewer.VibItem.PublicM1DocumentId;
            this.TreatmentStop = viewer.VibItem.TreatmentStop;

            // For a rejected pharmacy proposal, only IsRejectedPharmacyProposal is set.
            // DeletedTime, DeletedForReason and DeletedByUserId then keep their defaults, while
            // IsDeleted was already copied separately above.
            if (viewer.VibItem.DeletionInfo != null)
            {
                this.IsRejectedPharmacyProposal = CodingSystems.VibItemDeletionReasonExtension.RejectedProposal.V == viewer.VibItem.DeletionInfo.DeletedForReason;
                if (!this.IsRejectedPharmacyProposal)
                {
                    this.DeletedTime = viewer.VibItem.DeletionInfo.DeletedTime;
                    // Looks up the display name of the deletion reason code. An unknown code gives
                    // an empty string rather than null.
                    var code = CodingSystems.VibItemDeletionReason.All.FirstOrDefault(x => x.V == viewer.VibItem.DeletionInfo.DeletedForReason);
                    this.DeletedForReason = code != null ? code.DN : string.Empty;
                    this.DeletedByUserId = viewer.VibItem.DeletionInfo.UserId;
                }
            }

            // Only a LibViewer can mark an item as free text or as a preparation; every other
            // viewer type leaves both false.
            this.IsFreeTextPrescription = viewer is LibViewer && viewer.VibItem.IsFreeTextMedicationPrescription;
            this.IsPreparation = viewer is LibViewer && ((LibViewer)viewer).IsPreparation;

            this.VibItemTreatmentStartDate = viewer.VibItem.TreatmentStartDate ?? DateTime.MinValue;

            // The proposal comment and reason come from the prescription properties. They are used
            // only when there is no actual TreatmentStop.
            this.UpdateTreatmentStopInfo(viewer.VibItem.TreatmentStop, viewer.VibItem.PrescriptionProperties.IsProposedToSeponate, viewer.VibItem.PrescriptionProperties.ProposedToSeponateComment, viewer.VibItem.PrescriptionProperties.ProposedToSeponateReason);

            this.InVib = viewer.VibItem.InVib;
            this.NotImportedToVib = viewer.VibItem.NotImportedToVib;
            this.LastDeliveryDate = viewer.VibItem.LastDeliveryDate ?? DateTime.MinValue;
            this.PrescriptionIssueDate = viewer.PrescriptionIssueDate;
            this.PrescriptionCreateTime = viewer.VibItem.PrescriptionCreateTime;
            this.PrescriptionOldestVersionCreateTime = viewer.VibItem.PrescriptionOldestVersionCreateTime;

            this.InstitutedBy = viewer.InstitutedByName;
            this.InstitutedByHprId = viewer.InstitutedByHprId;

            // The registering user's name-order preference also controls the prescriber text and
            // the patient's full name. It defaults to given name first when that user is unknown.
            bool showLastNameFirst = prescriptionRegisteredByUser?.ShowLastNameFirstInFullName ?? false;

            // If a Lib item's prescriber name differs from the name the viewer reports, the
            // prescription owner's role is used. Otherwise the prescriber's own role is used,
            // which may be null.
            var roleFromDraft = viewer.VibItem?.Prescriber?.Name != null && viewer.VibItem.IsLib && viewer.VibItem.Prescriber.Name != viewer.PrescriberName(false) ?
                viewer.VibItem.PrescriptionOwnerUserRole : viewer.VibItem?.Prescriber?.Role;

            // With a role, the text reads "prescriber name, translated role". A null, empty or
            // whitespace role gives the name alone.
            this.PrescribedBy = !string.IsNullOrWhiteSpace(roleFromDraft) ?
                $"{viewer.PrescriberName(showLastNameFirst)}, {CheckUserRoles.TranslateUserRole(roleFromDraft)}" :
                viewer.PrescriberName(showLastNameFirst);

            // Each user field goes through GetUserDisplay, so an absent user gives a null display
            // text, and its id also stays null through the null-conditional access.
            this.RegisteredBy = GetUserDisplay(prescriptionRegisteredByUser);
            this.RegisteredByHprId = prescriptionRegisteredByUser?.HprId;
            this.LastEditedBy = GetUserDisplay(lastEditedByUser);
            this.LastEditedByUserId = lastEditedByUser?.Id;
            this.ApprovedBy = GetUserDisplay(approvedBy);
            this.LastChangeMadeByUserId = lastChangeMadeByUser?.Id;
            this.LastChangeMadeByUserName = GetUserDisplay(lastChangeMadeByUser);
            this.RequestedBy = GetUserDisplay(requestedBy);
            this.IsProposedToSeponate = isProposedToSeponate;
            this.IsDraftRecall = viewer.VibItem.PrescriptionProperties.IsDraftRecall;
            this.RefNr = viewer.VibItem.Prescription?.RefNr;

            // Every patient field falls back when there is no converted M1 clone: names become
            // empty strings, the date of birth DateTime.MinValue, Fnr and Dnr null, and gender the
            // unspecified text.
            Patient patient = viewer.VibItem.M1ConvertedClone?.MsgInfo.Patient;
            this.GivenName = !string.IsNullOrEmpty(patient?.GivenName) ? patient.GivenName : string.Empty;
            this.FamilyName = !string.IsNullOrEmpty(patient?.FamilyName) ? patient.FamilyName : string.Empty;
            this.MiddleName = !string.IsNullOrEmpty(patient?.MiddleName) ? patient.MiddleName : string.Empty;
            this.PatientFullName = FormatFullName.GetFullName(this.GivenName, this.MiddleName,
                this.FamilyName, showLastNameFirst);
            this.PatientDateOfBirth = patient?.DateOfBirth ?? DateTime.MinValue;
            this.PatientFnr = patient?.Fnr;
            this.PatientDnr = patient?.Dnr;
            this.PatientGender = patient != null
                                     ? CsGender.Description(patient.Gender)
                                     : CsGender.UnSpecifiedText;

            this.RfStoppedAtTimeOfDayButNotRecalled = viewer.VibItem.RfReseptIsSeponertButNotRecalled;

            this.RfReseptHasBeenLinkedToLocalVibName = viewer.VibItem.RfReseptHasBeenLinkedToLocalVibName;
            this.ReseptSentDate = reseptSendDate;
            this.ReseptPrintDate = reseptPrintDate;
            this.GenDate = viewer.GenDate;
            this.CanRecall = canRecall;
            this.CanImport = canImport;
            this.CanRemove = canRemove;
            this.CanAccept = canAccept;
            this.CanReject = canReject;
            this.CanChange = canChange;
            this.CanUndo = canUndo;
            this.CanRenew = canRenew;
            this.ReasonForCannotRenew = reasonForCannotRenew;
            this.CanRenewWithChange = canRenewWithChange;
            this.CanStopPrescription = canStopPrescription;

            this.ErrorInfo = viewer.VibItem.ErrorInfo;

            // Goes through the RfReseptStatus setter, which stores the XML form in the serialized
            // field.
            this.RfReseptStatus = (DataModel.Stds.CS)viewer.VibItem.ReseptStatus;
            this.LastStatusChange = viewer.VibItem.StateChangeDate;

            // Counts as an e-prescription for any type except registration only, fax, printout and
            // phone. A missing PrescriptionType also counts as an e-prescription.
            bool isEPrescription =
                this.PrescriptionType != CodingSystems.PrescriptionType.RegistrationOnly &&
                this.PrescriptionType != CodingSystems.PrescriptionType.FaxPrescription &&
                this.PrescriptionType != CodingSystems.PrescriptionType.PrintoutPrescription &&
                this.PrescriptionType != CodingSystems.PrescriptionType.PhonePrescription;

            // A delivery request needs both an e-prescription and an EkspAnm element. The
            // description and agent HerId below are read only in that case and are null otherwise.
            this.HasDeliveryRequest = isEPrescription && viewer.VibItem?.Prescription?.EkspAnm != null;
            this.LastKnownM96Time = lastM96QueryTime;
            // Combines the dispatch method's display name and the dispenser's name, separated by a
            // comma.
            this.DeliveryRequestDescription = this.HasDeliveryRequest ?
                $"{viewer.VibItem.Prescription.EkspAnm.MetodeEkspedering.DN}, {viewer.VibItem.Prescription.EkspAnm.UtlevererNavn}" : null;
            this.DeliveryRequestAgentHerId = this.HasDeliveryRequest ? viewer.VibItem.Prescription.EkspAnm.Utleverer : null;

            this.DeliveryPharmacyName = viewer.VibItem.DeliveryInfo?.ReservedForDeliveryBy;
            this.DeliveryMode = viewer.VibItem.PrescriptionProperties.DeliveryMode;
            this.M253ChangedDeliveryMode = viewer.VibItem.PrescriptionProperties.M253ChangedDeliveryMode;

            var sisteUtlevering = viewer.VibItem.LatestSisteUtlevering;
            if (sisteUtlevering != null)
            {
                this.HasM25Delivery = true;

                this.SisteUtleveringFirstDosingDate = sisteUtlevering.SisteUtleveringDocumentClone.DatoForsteDose;
                this.SisteUtleveringLastDosingDate = sisteUtlevering.SisteUtleveringDocumentClone.DatoSisteDose;
            }

            // Both delivery lists must be in place before the next assignment, because the setter
            // compares them.
            this.DeliverySummaries = viewer.VibItem.DeliverySummaries;
            this.DeliveryDetails = viewer.DeliveryDetails;
            // Passing null asks the setter to compute completeness, or to store true when the
            // state is NotInRf.
            this.IsDeliveryInfoComplete = null;

            // Starting from empty strings keeps these non-null when none of the recall branches
            // below applies. The second and third branches can still assign null.
            this.RecalledBy = string.Empty;
            this.RecallReason = string.Empty;
            // The branches are checked in order: a received recall message first, then a local
            // draft recall or stop proposal, then a stored recall reason code. Only the last two
            // set RecallProposedByUserId.
            if (viewer.VibItem.M5Info?.TilbakekallingConvertedClone != null)
            {
                var tilbakekalling = viewer.VibItem.M5Info.TilbakekallingConvertedClone;
                if (tilbakekalling != null)
                {
                    // The M5 clone's MsgInfo is checked along the path, but M5ConvertedClone
                    // itself is dereferenced, so it must be present whenever
                    // TilbakekallingConvertedClone is.
                    if (viewer.VibItem.M5Info.M5ConvertedClone.MsgInfo?.Sender?.Organisation?.HealthcareProfessional != null)
                    {
                        var recalledBy = viewer.VibItem.M5Info.M5ConvertedClone.MsgInfo.Sender.Organisation.HealthcareProfessional;
                        this.RecalledBy = $"{recalledBy.GivenName} {recalledBy.FamilyName}\n";
                    }

                    // Uses the display name of the coded cause when present, otherwise the
                    // free-text note.
                    this.RecallReason = tilbakekalling.Arsak == null
                                            ? tilbakekalling.Merknad
                                            : tilbakekalling.Arsak.DN;
                }
            }
            else if (viewer.VibItem.PrescriptionProperties.IsDraftRecall || viewer.VibItem.PrescriptionProperties.IsProposedToSeponate)
            {
                // A local draft recall or stop proposal takes its reason from the stored comment
                // and records who requested it.
                this.RecallReason = viewer.VibItem.RecalledRfComment;
                this.RecallProposedByUserId = viewer.VibItem.RecallRequestedByUserId;
            }
            else if (viewer.VibItem.RecallReason != null)
            {
                // Converts the stored reason code to its code-list text, falling back to the
                // stored comment when the conversion gives null.
                this.RecallReason = RecallReasonConverter.FromEnumToKodeverkString(viewer.VibItem.RecallReason) ?? viewer.VibItem.RecalledRfComment;
                this.RecallProposedByUserId = viewer.VibItem.RecallRequestedByUserId;
            }

            // Copied in every case, independently of which recall branch applied.
            this.RecallDate = viewer.VibItem.RecalledRfDate;

            this.Comment = viewer.VibItem.Comment;
            this.MultidoseProposedLibStatus = multidoseProposedLibStatus;
            // Copies the questions into a new list. A null argument leaves the property null.
            this.PrescriptionQuestions = questions?.ToList();
            this.KnowPrescriptionForAnotherPatient = viewer.VibItem.KnowPrescriptionForAnotherPatient;
            this.PreviousRecallFailed = viewer.VibItem.PreviousRecallFailed;
            this.IsLaterEdit = viewer.VibItem.IsLaterEdit;
            this.Prescriber = viewer.VibItem.Prescriber;
            this.AtcCode = viewer.VibItem.Atc;
            this.WillNotBeUpdatedByRfLookup = willNotBeUpdatedByRfLookup;

            // The medicine document wins over the commodity document. Reimbursement is true only
            // when the chosen document has a RefHjemmel, and false when the item has no
            // prescription at all.
            this.HasRefusjon = false;
            if (viewer.VibItem?.Prescription != null)
            {
                if (viewer.VibItem.Prescription.ReseptDokLegemiddel != null)
                {
                    this.HasRefusjon = viewer.VibItem.Prescription.ReseptDokLegemiddel.RefHjemmel != null;
                    this.ReseptDokLegemiddel = viewer.VibItem.Prescription.ReseptDokLegemiddel;
                }
                else if (viewer.VibItem.Prescription.ReseptDokHandelsvare != null)
                {
                    this.HasRefusjon = viewer.VibItem.Prescription.ReseptDokHandelsvare.RefHjemmel != null;
                }

                // Drug authorization and M1 signature are set only when a prescription exists.
                // HasSignedM1 then requires M1ConvertedClone to be present.
                this.RequiresDrugAuthorization = viewer.VibItem.RequiresDrugAuthorization;
                this.HasSignedM1 = viewer.VibItem.M1ConvertedClone.Signature != null;
            }

            // The completeness passed here is computed from VibItem.DeliveryInfo without the
            // NotInRf rule of the IsDeliveryInfoComplete setter, so the node's value and the
            // property can differ.
            this.PrescriptionNode = 
                new PrescriptionNode(viewer.VibItem.M1ConvertedClone, viewer.VibItem.PublicMsgHead, 
                DeliveryDetail.CompareDetailsAndSummaries(viewer.VibItem.DeliveryInfo?.GetDeliveryDetails(),viewer.VibItem.DeliverySummaries, this.LastKnownM96Time));
            this.CurrentDraftState = viewer.VibItem.CurrentDraftState;
            this.PreviousDraftCreatedBy = previousDraftCreatedBy;
            this.ReplacedByLinking = viewer.VibItem.ReplacedByLinking;
            this.PreviousItemHasPendingM5 = viewer.VibItem.PreviousItemHasPendingM5;

            this.HasOtherHeadTreatment = viewer.VibItem.HasOtherHeadTreatment;
            this.HasOtherVisibleHeadTreatment = viewer.VibItem.HasOtherVisibleTreatment;
            this.HasOtherStoppedHeadTreatment = viewer.VibItem.HasOtherStoppedTreatment;
            this.OtherTreatmentPrescriptionId = viewer.VibItem.OtherTreatmentInfo?.OtherPrescriptionId;

            this.RfIdHistoryInfo = viewer.VibItem.RfIdHistoryInfo;
            // A missing dosing comparison result counts as no mismatch.
            this.HasMismatchingDosing = viewer.VibItem.HasMismatchingDosing ?? false;
        }

        /// <summary>
        /// DeliveryDetails must be assigned before IsDeliveryInfoComplete, because a null
        /// isDetailComplete makes the setter compare the new details with the existing summaries.
        /// The first entry is taken as the latest delivery, so callers must pass details ordered
        /// newest first. A null or empty list, or a null first entry, leaves LastDeliveryDate
        /// unchanged.
        /// </summary>
        public void NewDeliveryDetails(IList<DeliveryDetail> details, bool? isDetailComplete)
        {
            this.DeliveryDetails = details;
            this.IsDeliveryInfoComplete = isDetailComplete;

            if (this.DeliveryDetails?.Count > 0)
            {
                var latest = this.DeliveryDetails.FirstOrDefault();
                if (latest != null)
                {
                    this.LastDeliveryDate = latest.Date;
                }
            }
        }

        /// <summary>
        /// Clears only InVib. This makes CanBeReviewed and IsActiveLegemiddelgjennomgangMedicine
        /// return false from then on, while all other data stays as it was.
        /// </summary>
        public void RemoveFromLib()
        {
            this.InVib = false;
        }

        /// <summary>
        /// Lets subclasses set the undo permission after the base constructor has assigned it from
        /// its argument.
        /// </summary>
        protected void SetCanUndo(bool value)
        {
            this.CanUndo = value;
        }

        /// <summary>
        /// True only when the item is not a stop proposal or draft, M97 may be sent, and delivery
        /// info is not known to be complete. An unknown (null) completeness counts as incomplete.
        /// The result is not serialized.
        /// </summary>
        public void SetCanFetchDeliveryInfo(bool isProposedToSeponateOrDraft, bool canSendM97)
        {
            this.CanFetchDeliveryInfo = !isProposedToSeponateOrDraft && (!this.IsDeliveryInfoComplete.HasValue || !this.IsDeliveryInfoComplete.Value) && canSendM97;
        }

        /// <summary>
        /// Replaces the state and the status together. IsDeliveryInfoComplete keeps the value
        /// computed under the previous state until it is set again.
        /// </summary>
        public void UpdateCurrentState(CodedString state, CodedString rfStatus)
        {
            this.VibItemState = state;
            this.RfReseptStatus = (DataModel.Stds.CS)rfStatus;
        }
        /// <summary>
        /// Changes only the id. HistoryGroupId, PreviousVibItemId and all other copied data stay as
        /// they were.
        /// </summary>
        public void UpdateVibItemId(Guid Id)
        {
            this.VibItemId = Id;
        }

        /// <summary>
        /// Replaces only the date, leaving the persisted time, action time and active-stop flag
        /// that IsStoppedInFuture also reads.
        /// </summary>
        public void UpdateTreatmentStopDate(DateTime stopDate)
        {
            this.VibItemTreatmentStopDate = stopDate;
        }

        /// <summary>
        /// With a TreatmentStop, every field comes from it. Without one, only the comment and
        /// reason can be filled, and only when isProposedStop is true; the date becomes
        /// DateTime.MinValue and the flag false. setCanUndo can only raise CanUndo to true, never
        /// clear it.
        /// </summary>
        public void UpdateTreatmentStopInfo(TreatmentStop treatmentStop, bool isProposedStop, string proposalComment, CodedString proposalReason, bool setCanUndo = false)
        {
            this.VibItemTreatmentStopDate = treatmentStop?.StopDate ?? DateTime.MinValue;
            this.VibItemTreatmentPersistedStopTime = treatmentStop?.PersistedStopDateTime;
            this.VibItemTreatmentStopComment = treatmentStop != null ? treatmentStop.Comment : (isProposedStop ? proposalComment : null);
            this.VibItemTreatmentStopReason = treatmentStop != null ? treatmentStop.Reason : (isProposedStop ? proposalReason : null);
            this.VibItemTreatmentStopActionTime = treatmentStop?.ActionTime;
            this.VibItemTreatmentStopStoppedActivelyByUser = treatmentStop != null && treatmentStop.StoppedActivelyByUser;
            this.VibItemDiscontinuationId = treatmentStop?.DiscontinuationId;
            this.VibItemTreatmentStoppedByExternalName = treatmentStop?.StoppedByExternalName;
            if (setCanUndo)
            {
                this.CanUndo = true;
            }
        }
        
        /// <summary>
        /// Returns null for no user, the full name alone when the user has no best role, and
        /// otherwise "full name, translated role".
        /// </summary>
        private static string GetUserDisplay(User user)
        {
            if (user == null)
            {
                return null;
            }
            var role = user.GetBestRole();
            return role == null ? user?.FullName :
                $"{user?.FullName}, {CheckUserRoles.TranslateUserRole(role)}";
        }

        /// <summary>
        /// Evaluated as stop date after today, OR (stop date is today AND (persisted time is later
        /// than now and not equal to today, OR the user stopped it actively on a date other than
        /// the stop date)). For example, a stop dated today with a persisted time of 15:00, checked
        /// at 09:00, is in the future. So is a stop dated today that the user recorded on an
        /// earlier day. A stop dated today with neither condition is not.
        /// </summary>
        public bool IsStoppedInFuture(IClock clock)
        {
            return this.VibItemTreatmentStopDate > clock.Today ||
                   this.VibItemTreatmentStopDate.Date == clock.Today &&
                   ((this.VibItemTreatmentPersistedStopTime != null && this.VibItemTreatmentPersistedStopTime != clock.Today && this.VibItemTreatmentPersistedStopTime > clock.Now) ||
                    this.VibItemTreatmentStopStoppedActivelyByUser && this.VibItemTreatmentStopActionTime != null && this.VibItemTreatmentStopActionTime.Value.Date != this.VibItemTreatmentStopDate.Date);
        }
    }
}
