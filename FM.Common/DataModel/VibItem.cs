using VALMEBEX.Common.DataModel;

namespace FM.Common.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using ClientServerApi;
    using DocumentConverter;
    using Framework;
    using M1.V2013_10_08;
    using MsgHead.V2006_05_24;
    using Utilities;
    using M1Head = MsgHead.V2006_05_24.MsgHead;
    using StructureMap;
    using Xml.Schema.Linq;

    /// <summary>
    /// A prescription in the patient's medication list (VIB/LIB), with its history chain, delivery,
    /// recall, pause, anticoagulant and message state. The prescription itself is the stored M1
    /// message; only its XML form travels over the wire.
    /// </summary>
    [DataContract]
    public class VibItem : IVibItem
    {
        /// <summary>
        /// The stored (local) M1 message head. The typed head is not a data contract, so it travels
        /// as raw XML.
        /// </summary>
        private M1Head localMsgHead;

        /// <summary>
        /// The public version of the M1 (the one shown to others) when the local one holds content
        /// that is not sent; null when there is none.
        /// </summary>
        private M1Head publicMsgHead;

        /// <summary>
        /// The outgoing head is taken from the local head by OutgoingUpdated, so a change to the local
        /// head reaches the outgoing one only when the owner says so.
        /// </summary>
        private M1Head outgoingMsgHead;

        /// <summary>
        /// Converted lazily and cached; dropped when the message changes.
        /// </summary>
        private M1Head m1ConvertedClone;

        [DataMember]
        private bool hasAkJournal;

        public VibItem()
        {
        }

        /// <summary>
        /// Used when a stored prescription is loaded: whether its version has an anticoagulant
        /// journal, its M1 and its public M1 (null when it has none).
        /// </summary>
        public VibItem(bool? hasAkJournal, M1Head m1, M1Head publicM1)
        {
            this.hasAkJournal = hasAkJournal ?? false;
            this.publicMsgHead = publicM1;
            this.UpdateM1(m1);
        }

        [DataMember]
        private XElement LocalMsgHeadXml
        {
            get { return this.localMsgHead?.Untyped; }
            set { this.localMsgHead = value == null ? null : (M1Head)value; }
        }

        [DataMember]
        private XElement OutgoingMsgHeadXml
        {
            get { return this.outgoingMsgHead?.Untyped; }
            set { this.outgoingMsgHead = value == null ? null : (M1Head)value; }
        }

        [DataMember]
        private XElement PublicMsgHeadXml
        {
            get { return this.publicMsgHead?.Untyped; }
            set { this.publicMsgHead = value == null ? null : (M1Head)value; }
        }

        [DataMember]
        public ReseptVersion OriginalReseptVersion { get; private set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public bool CanUndo { get; set; }

        [DataMember]
        public DateTime PrescriptionCreateTime { get; set; }

        [DataMember]
        public DateTime PrescriptionOldestVersionCreateTime { get; set; }

        [DataMember]
        public DateTime? TreatmentStartDate { get; set; }

        [DataMember]
        public TreatmentStop TreatmentStop { get; set; }

        [DataMember]
        public bool TreatmentStoppedRemotely { get; set; }

        [DataMember]
        public bool AutomaticallyStopped { get; set; }

        [DataMember]
        public DateTime? RecalledRfDate { get; set; }

        [DataMember]
        public string RecalledRfComment { get; set; }

        [DataMember]
        public Guid? RecallRequestedByUserId { get; set; }

        [DataMember]
        public CodedString PrescriptionType { get; set; }

        [DataMember]
        public CodedString MultidosePrescriptionType { get; set; }

        [DataMember]
        public bool IsLaterEdit { get; set; }

        [DataMember]
        public Guid PreviousVibItemId { get; set; }

        [DataMember]
        public Guid? UndoParentVibItemId { get; set; }

        [DataMember]
        public Guid? UndoableVibItemId { get; set; }

        [DataMember]
        public string NewReseptId { get; set; }

        [DataMember]
        public Guid HistoryGroupId { get; set; }

        [DataMember]
        public Guid? ExternalId { get; set; }

        [DataMember]
        public bool IsHeadOfHistoryChain { get; set; }

        [DataMember]
        public IList<Guid> MedicationWarningIgnoreList { get; set; }

        [DataMember]
        public DateTime? ReplacedByNewHeadDate { get; set; }

        [DataMember]
        public bool ReplacedByLinking { get; set; }

        [DataMember]
        public Guid PatientId { get; set; }

        [DataMember]
        public bool InVib { get; set; }

        [DataMember]
        public bool NotImportedToVib { get; set; }

        [DataMember]
        public CodedString CurrentState { get; set; }

        [DataMember]
        public DateTime StateChangeDate { get; set; }

        [DataMember]
        public PrescriptionProperties PrescriptionProperties { get; set; }

        [DataMember]
        public AntiCoagulantDosingProperties AntiCoagulantDosingProperties { get; set; }

        [DataMember]
        public List<AntiCoagulantJournalEntryBase> AntiCoagulantJournal { get; set; }

        [DataMember]
        public IList<IActiveIngredient> VirkestoffList { get; set; }

        [DataMember]
        public DeliveryInfo DeliveryInfo { get; set; }

        [DataMember]
        public List<DeliverySummaryInfo> DeliverySummaries { get; set; }

        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public M7Item M7Item { get; set; }

        [DataMember]
        public IList<M15Item> M15Item { get; set; }

        [DataMember]
        public M5Info M5Info { get; set; }

        [DataMember]
        public CodedString ReseptStatus { get; set; }

        [DataMember]
        public SlvApplicationStatus SlvApplicationStatus { get; set; }

        [DataMember]
        public bool IsSlvApplicationSent { get; set; }

        [DataMember]
        public Guid? HelfoApplicationId { get; set; }

        [DataMember]
        public IList<SortedStrength> SortedStrength { get; set; }

        [DataMember]
        public DeletionInfo DeletionInfo { get; set; }

        /// <summary>
        /// Derived from DeletionInfo: deleted only when it says so.
        /// </summary>
        public bool IsDeleted => this.DeletionInfo?.IsDeleted ?? false;

        [DataMember]
        public bool IsRemovedLocally { get; set; }

        [DataMember]
        public bool IsDiscarded { get; set; }

        [DataMember]
        public string DiscardComment { get; set; }

        [DataMember]
        public AuthoringInfo AuthoringInfo { get; set; }

        [DataMember]
        public bool IsTemplate { get; set; }

        [DataMember]
        public Guid? DeliveryAgentId { get; set; }

        [DataMember]
        public DateTime? DischargeDate { get; set; }

        [DataMember]
        public DischargeState DischargeState { get; set; }

        [DataMember]
        public string ChangeReason { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public LibCommentItem LibComment { get; set; }

        [DataMember]
        public CodedString MultidoseStatus { get; set; }

        [DataMember]
        public bool? UndoCheckpoint { get; set; }

        [DataMember]
        public IList<PrescriptionQuestion> Questions { get; set; }

        [DataMember]
        public RecallReasonCodes? RecallReason { get; set; }

        [DataMember]
        public bool IsPaused { get; set; }

        [DataMember]
        public string PauseReason { get; set; }

        [DataMember]
        public bool CanPause { get; set; }

        [DataMember]
        public bool NotRecalledInRF { get; set; }

        [DataMember]
        public bool KnowPrescriptionForAnotherPatient { get; set; }

        [DataMember]
        public bool PreviousRecallFailed { get; set; }

        [DataMember]
        public bool PreviousItemHasPendingM5 { get; set; }

        [DataMember]
        public string RequestedBy { get; set; }

        [DataMember]
        public Prescriber Prescriber { get; set; }

        [DataMember]
        public string PrescriptionOwnerUserRole { get; set; }

        [DataMember]
        public Guid? PreviousDraftCreatedBy { get; set; }

        [DataMember]
        public bool IsAnticoagulant { get; set; }

        [DataMember]
        public bool IsValidAkDosering { get; set; }

        /// <summary>
        /// Whether the current version has an anticoagulant journal: as stored, or as held in this
        /// item's journal.
        /// </summary>
        public bool CurrentVersionHasAkJournal => this.hasAkJournal || (this.AntiCoagulantJournal != null && this.AntiCoagulantJournal.Any());

        [DataMember]
        public bool CanBeAnticoagulant { get; set; }

        [DataMember]
        public bool RfReseptIsSeponertButNotRecalled { get; set; }

        [DataMember]
        public string RfReseptHasBeenLinkedToLocalVibName { get; set; }

        [DataMember]
        public DraftStates CurrentDraftState { get; set; }

        [DataMember]
        public bool IsMerged { get; set; }

        [DataMember]
        public bool IsEpjMerged { get; set; }

        [DataMember]
        public bool IsIncomingEpjResept { get; set; }

        [DataMember]
        public string EpjId { get; set; }

        [DataMember]
        public EpjStatus EpjStatus { get; set; }

        [DataMember]
        public CodedString ItemSource { get; set; }

        [DataMember]
        public DateTime? MergeDate { get; set; }

        [DataMember]
        public bool DisableAutomaticCalculations { get; set; }

        [DataMember]
        public bool PersistedFromM96 { get; set; }

        [DataMember]
        public Guid? PublicM1DocumentId { get; set; }

        [DataMember]
        public RfIdHistoryInfo RfIdHistoryInfo { get; set; }

        [DataMember]
        public OtherTreatmentInfo OtherTreatmentInfo { get; set; }

        [DataMember]
        public bool? HasMismatchingDosing { get; set; }

        [DataMember]
        public PrescriptionPropertyDiff DraftDiff { get; set; }

        [DataMember]
        public ReseptComparison LocalPublicDiff { get; set; }

        /// <summary>
        /// Another history chain of the same treatment has a head.
        /// </summary>
        public bool HasOtherHeadTreatment => this.OtherTreatmentInfo?.HasOtherTreatment ?? false;

        /// <summary>
        /// The other treatment is still shown: neither deleted, stopped nor outside both VIB and RF.
        /// </summary>
        public bool HasOtherVisibleTreatment => this.OtherTreatmentInfo?.HasOtherActiveTreatment ?? false;

        public bool HasOtherStoppedTreatment => this.OtherTreatmentInfo != null && this.OtherTreatmentInfo.HasOtherTreatment && this.OtherTreatmentInfo.OtherIsStopped;

        /// <summary>
        /// The public version carries the prescription as received; a local edit of it means the
        /// item was imported with changes.
        /// </summary>
        public bool ImportedWithChanges => this.PublicM1DocumentId.HasValue && this.PublicM1DocumentId.Value != Guid.Empty;

        /// <summary>
        /// The stored M1 passed through the registered root converter (up to the current message
        /// version). The converter works on a copy, so the stored head is never changed.
        /// </summary>
        public M1Head M1ConvertedClone
        {
            get
            {
                if (this.m1ConvertedClone == null && this.localMsgHead != null)
                {
                    var converter = ObjectFactory.GetInstance<IRootDocumentConverter>();
                    this.m1ConvertedClone = (M1Head)converter.ConvertDocument(new XElement(this.localMsgHead.Untyped));
                }

                return this.m1ConvertedClone;
            }
        }

        /// <summary>
        /// The message as sent to RF: the local head as it stood at the last OutgoingUpdated.
        /// </summary>
        public M1Head OutgoingMsgHead => this.outgoingMsgHead ?? this.localMsgHead;

        public M1Head LocalMsgHead => this.localMsgHead;

        public M1Head PublicMsgHead => this.publicMsgHead;

        public XTypedElement OutgoingResept => FindResept(this.OutgoingMsgHead);

        public Resept Prescription => FindResept(this.M1ConvertedClone);

        public Resept LocalResept => FindResept(this.localMsgHead);

        public Resept PublicM1Resept => FindResept(this.publicMsgHead);

        /// <summary>
        /// The M1's message id is the prescription's id in RF.
        /// </summary>
        public string RfId => this.localMsgHead?.MsgInfo?.MsgId;

        public string Fnr => this.M1ConvertedClone?.MsgInfo?.Patient?.Fnr;

        public string Dnr => this.M1ConvertedClone?.MsgInfo?.Patient?.Dnr;

        public bool IsLib => this.Prescription?.IsLib ?? false;

        public bool IsNib => this.Prescription?.IsNib ?? false;

        public bool IsFib => this.Prescription?.IsFib ?? false;

        public bool IsVaccine => this.Prescription?.IsVaccine() ?? false;

        public string Atc => this.Prescription?.Legemiddel?.Atc;

        public MedicationType MedicationType
        {
            get
            {
                var forskrivning = this.Prescription?.ReseptDokLegemiddel?.Forskrivning;
                if (forskrivning == null)
                {
                    return MedicationType.Undefined;
                }

                if (this.PrescriptionProperties?.FreeTextMedicationId != null)
                {
                    return MedicationType.FreeText;
                }

                if (forskrivning.Legemiddelblanding != null)
                {
                    return MedicationType.Blanding;
                }

                return this.Prescription.Legemiddel?.MedicationType ?? MedicationType.Undefined;
            }
        }

        /// <summary>
        /// The id of what is prescribed: the FEST id of the medicine, the free-text medication's id or
        /// the preparation's id.
        /// </summary>
        public string MedicationId
        {
            get
            {
                switch (this.MedicationType)
                {
                    case MedicationType.FreeText:
                        return this.PrescriptionProperties.FreeTextMedicationId?.ToString();
                    case MedicationType.Blanding:
                        return this.PrescriptionProperties?.PreparationId?.ToString();
                    case MedicationType.Undefined:
                        return null;
                    default:
                        return this.Prescription.Legemiddel?.Id;
                }
            }
        }

        public bool IsFreeTextMedicationPrescription => this.PrescriptionProperties?.FreeTextMedicationId != null;

        public bool IsPreparationPrescription => this.PrescriptionProperties?.PreparationId != null;

        /// <summary>
        /// Whether a medication was found, its concrete type and its name.
        /// </summary>
        public Tuple<bool, Type, string> PrescriptionLegemiddelInfo
        {
            get
            {
                var forskrivning = this.Prescription?.ReseptDokLegemiddel?.Forskrivning;
                if (forskrivning?.Legemiddelblanding != null)
                {
                    return new Tuple<bool, Type, string>(true, forskrivning.Legemiddelblanding.GetType(), forskrivning.Legemiddelblanding.Navn);
                }

                var legemiddel = this.Prescription?.Legemiddel;
                if (legemiddel != null)
                {
                    return new Tuple<bool, Type, string>(true, legemiddel.GetType(), legemiddel.NavnFormStyrke);
                }

                var handelsvare = this.Prescription?.ReseptDokHandelsvare;
                if (handelsvare?.Naringsmiddel != null)
                {
                    return new Tuple<bool, Type, string>(true, handelsvare.Naringsmiddel.GetType(), handelsvare.Naringsmiddel.Navn);
                }

                if (handelsvare?.MedForbMatr != null)
                {
                    return new Tuple<bool, Type, string>(true, handelsvare.MedForbMatr.GetType(), handelsvare.MedForbMatr.Navn);
                }

                if (handelsvare?.Brystprotese != null)
                {
                    return new Tuple<bool, Type, string>(true, handelsvare.Brystprotese.GetType(), handelsvare.Brystprotese.Navn);
                }

                return new Tuple<bool, Type, string>(false, null, null);
            }
        }

        public string PrescriptionName => this.PrescriptionLegemiddelInfo.Item3;

        public bool HasRefusjon => this.Prescription?.ReseptDokLegemiddel != null
            ? this.Prescription.ReseptDokLegemiddel.RefHjemmel != null
            : this.Prescription?.ReseptDokHandelsvare?.RefHjemmel != null;

        /// <summary>
        /// The prescribed medicine needs an application to the medicines agency before it can be
        /// dispensed.
        /// </summary>
        public bool RequiresDrugAuthorization => this.Prescription?.Legemiddel?.SoknadsTypeSlv != null;

        public string ForholdsRegel => this.PrescriptionProperties?.ForholdsregelVedInntak?.DN;

        public string DssnWithForholdsRegel => this.PrescriptionProperties?.DssnTextWithForholdsRegel;

        public string InstitutedByName
        {
            get
            {
                var institutedBy = this.PrescriptionProperties?.InstitutedBy;
                if (institutedBy == null)
                {
                    return null;
                }

                if (institutedBy.Helseperson != null)
                {
                    return FormatFullName.GetFullName(institutedBy.Helseperson.Fornavn, null, institutedBy.Helseperson.Etternavn, false);
                }

                return institutedBy.Organisasjon?.Inst ?? institutedBy.FreeText;
            }
        }

        public string InstitutedByHprId => this.PrescriptionProperties?.InstitutedBy?.Helseperson?.HprId?.Id;

        /// <summary>
        /// The HPR id of the sender of the stored M1; null for an item that came in the last incoming
        /// synch and has not been sent from here.
        /// </summary>
        public string SenderHprId => this.localMsgHead == null ? null : this.localMsgHead.RequestingDoctorHprId();

        public bool IsDraft => this.CurrentState == VibItemStates.Draft;

        /// <summary>
        /// A dispensing report (M6/M8) or a last dispensing (M25) is recorded for the prescription.
        /// </summary>
        public bool HasDeliveryInfo => this.DeliveryInfo != null &&
            ((this.DeliveryInfo.M6Items?.Any() ?? false) || (this.DeliveryInfo.M8Items?.Any() ?? false) || (this.DeliveryInfo.SisteUtlevering?.Any() ?? false));

        public bool HasDeliverySummary => this.DeliverySummaries != null && this.DeliverySummaries.Any();

        public SisteUtleveringInfo LatestSisteUtlevering => this.DeliveryInfo?.SisteUtlevering?
            .Where(x => x.SisteUtleveringDocumentClone != null)
            .OrderByDescending(x => x.Utlevering.Utleveringsdato)
            .FirstOrDefault();

        public DateTime? LastDeliveryDate => this.LatestSisteUtlevering?.Utlevering.Utleveringsdato;

        public bool HasBeenDelivered => this.LastDeliveryDate != null;

        /// <summary>
        /// The earliest dispensing reported for this prescription; null when none is.
        /// </summary>
        public DateTime? FirstDeliveryDate
        {
            get
            {
                var dates = (this.DeliveryInfo?.SisteUtlevering ?? Enumerable.Empty<SisteUtleveringInfo>())
                    .Where(x => x.SisteUtleveringDocumentClone != null && !x.Annullering)
                    .Select(x => x.Utlevering.Utleveringsdato)
                    .ToList();
                return dates.Any() ? dates.Min() : (DateTime?)null;
            }
        }

        /// <summary>
        /// The stored message holds content that the public version does not: a local precaution.
        /// </summary>
        public bool MsgHeadNeedsAPublicVersion => !string.IsNullOrWhiteSpace(this.ForholdsRegel);

        /// <summary>
        /// Replaces the stored message; derived heads change with it. The first message read fixes
        /// OriginalReseptVersion.
        /// </summary>
        public void UpdateM1(M1Head m1)
        {
            if (this.localMsgHead == null && m1 != null)
            {
                this.OriginalReseptVersion = GetReseptVersion(m1);
            }

            this.localMsgHead = m1;
            this.m1ConvertedClone = null;
        }

        /// <summary>
        /// The outgoing message is taken from the stored one.
        /// </summary>
        public void OutgoingUpdated()
        {
            this.outgoingMsgHead = this.localMsgHead == null ? null : (M1Head)new XElement(this.localMsgHead.Untyped);
        }

        /// <summary>
        /// Drops the signature of the stored message (the prescription has to be signed again).
        /// </summary>
        public void RemoveSignature()
        {
            if (this.localMsgHead != null && this.localMsgHead.Signature != null)
            {
                this.localMsgHead.Signature = null;
                this.m1ConvertedClone = null;
            }
        }

        public string PrescriberName(bool showLastNameFirst)
        {
            var professional = this.M1ConvertedClone?.MsgInfo?.Sender?.Organisation?.HealthcareProfessional;
            if (professional == null)
            {
                return this.Prescriber?.Name;
            }

            return FormatFullName.GetFullName(professional.GivenName, professional.MiddleName, professional.FamilyName, showLastNameFirst);
        }

        public string PrescriberHpr()
        {
            var hpr = this.M1ConvertedClone?.RequestingDoctorHprId();
            return string.IsNullOrEmpty(hpr) ? this.Prescriber?.Hpr : hpr;
        }

        public void SetStopPrescriptionValues(DateTime stopDate, string reason, CodedString codedReason, DateTime actionTime, Guid userId)
        {
            this.TreatmentStop = new TreatmentStop(stopDate)
            {
                Comment = reason,
                Reason = codedReason,
                ActionTime = actionTime,
                StoppedActivelyByUser = true,
                StoppedByUserId = userId,
                DiscontinuationId = this.TreatmentStop?.DiscontinuationId ?? SequentialGuid.NewGuid()
            };
        }

        public bool IsStopped(IClock clock)
        {
            return this.TreatmentStop != null && this.TreatmentStop.IsStopped(clock, false);
        }

        /// <summary>
        /// True when the automatic stop (valid-to) date has been reached while the recall (M5) is
        /// still pending or has failed.
        /// </summary>
        public bool IsStoppedButPendingRecall(IClock clock)
        {
            return (this.CurrentState == VibItemStates.M5Pending || this.CurrentState == VibItemStates.M5Failed) && this.IsStopped(clock);
        }

        public void UpdateRefNr(string refNr)
        {
            this.UpdateStoredResept(resept => resept.RefNr = refNr);
        }

        public void UpdateSpesialitet(CodedValue spesialitet)
        {
            this.UpdateStoredResept(resept => resept.Spesialitet = spesialitet == null ? null : (CV)spesialitet);
        }

        public void UpdateIndividuellRefusjon(bool? individuellRefusjon)
        {
            this.UpdateStoredResept(resept => resept.SoktIndividRefusjon = individuellRefusjon);
        }

        /// <summary>
        /// Writes into the stored message (not only into this item) and drops the converted clone.
        /// </summary>
        private void UpdateStoredResept(Action<Resept> update)
        {
            var resept = FindResept(this.localMsgHead);
            if (resept == null)
            {
                return;
            }

            update(resept);
            this.m1ConvertedClone = null;
        }

        private static Resept FindResept(M1Head msgHead)
        {
            return msgHead != null && msgHead.ExistsSingleDocumentOfType<Resept>() ? msgHead.FindSingleDocument<Resept>() : null;
        }

        /// <summary>
        /// The message version is read from the namespace of the prescription document in the M1.
        /// </summary>
        private static ReseptVersion GetReseptVersion(M1Head msgHead)
        {
            var content = msgHead.Untyped.Descendants().FirstOrDefault(x => x.Name.LocalName == "Resept");
            var ns = content?.Name.NamespaceName ?? string.Empty;
            if (ns.EndsWith("2013-10-08"))
            {
                return ReseptVersion.V25;
            }

            if (ns.EndsWith("2010-05-01"))
            {
                return ReseptVersion.V24;
            }

            if (ns.EndsWith("2009-02-20") || ns.EndsWith("2008-07-01"))
            {
                return ReseptVersion.V23;
            }

            return ReseptVersion.Unknown;
        }
    }
}
