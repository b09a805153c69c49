/*
 * Collects the serializable properties of a prescription: dosing, conditions, reimbursement
 * settings, who instituted it, the responsible doctor, proposals to discontinue and delivery mode.
 * The PQ amount and the organisation are also carried as XML through private properties.
 * DssnTextWithForholdsRegel joins the dosing text with the intake precaution. Clone copies every
 * property; most are shared by reference, while the condition list, InstitutedBy and
 * Refusjon3ApplicationConfiguration get new instances.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PrescriptionProperties
    {
        /// <summary>
        /// Clone passes this list to the List constructor, which throws on null, so
        /// ConditionsInFest must not be null when cloning.
        /// </summary>
        public PrescriptionProperties()
        {
            ConditionsInFest = new List<FestCondition>();
        }
        /// <summary>
        /// Serialized form of AmountInPackages; null maps to null in both directions.
        /// </summary>
        [DataMember] private XElement AmountInPackagesXml
        {
            get { return (XElement) AmountInPackages?.Untyped; }
            set { AmountInPackages = value == null ? null : (PQ) value; }
        }
        /// <summary>
        /// Not a DataMember, so it survives serialization only through AmountInPackagesXml.
        /// </summary>
        public PQ AmountInPackages { get; set; }

        /// <summary>
        /// Mirrors ResponsibleOrganisation, which is also declared as a DataMember further down.
        /// </summary>
        [DataMember] private XElement ResponsibleOrganisationXml
        {
            get { return (XElement) ResponsibleOrganisation?.Untyped; }
            set { ResponsibleOrganisation = value == null ? null : (Organisation) value; }
        }

        [DataMember] public string Indikasjon { get; set; }
        [DataMember] public string BegrunnelseGeneriskBytte { get; set; }
        [DataMember] public DateTime? VarerTill { get; set; }
        [DataMember] public InstitutedBy InstitutedBy { get; set; }
        [DataMember] public string Dssn { get; set; }
        [DataMember] public CodedValue ShortDosing { get; set; }
        [DataMember] public bool IsKortdoseFromFest { get; set; }
        [DataMember] public CodedValue DoseUnit { get; set; }
        [DataMember] public CodedValueOrFreeText ForholdsregelVedInntak { get; set; }
        [DataMember] public Refusjon3ApplicationConfiguration Refusjon3ApplicationConfiguration { get; set; }
        [DataMember] public bool IsLocked { get; set; }
        [DataMember] public CodedValue RefKode { get; set; }
        [DataMember] public Guid? FreeTextMedicationId { get; set; }
        [DataMember] public Guid? PreparationId { get; set; }
        [DataMember] public string FestId { get; set; }
        [DataMember] public DateTime? SlvNotificationLatestUpdateDate { get; set; }

        [DataMember]
        public bool? HasNoSlvNotificationInFest { get; set; }
        [DataMember] public DateTime? ConditionLatestUpdateDate { get; set; }

        [DataMember]
        public bool? HasNoConditionInFest { get; set; }
        
        [DataMember]
        public IList<FestCondition> ConditionsInFest { get; set; }

        /// <summary>
        /// Pairs a condition id with the kind of source it was taken from.
        /// </summary>
        [DataContract]
        public class FestCondition
        {
            [DataMember]
            public string ConditionId { get; set; }
            [DataMember]
            public ConditionSourceType SourceType { get; set; }

            public FestCondition(string conditionId, ConditionSourceType sourceType)
            {
                ConditionId = conditionId;
                SourceType = sourceType;
            }

            /// <summary>
            /// Each member has an explicit underlying value, so reordering the list does not change
            /// those numbers.
            /// </summary>
            [DataContract]
            public enum ConditionSourceType
            {
                [EnumMember] Medication = 0,
                [EnumMember] Refusjon2 = 1,
                [EnumMember] FromFestPrescribable = 2,
                [EnumMember] FromFestLegemiddelproduct = 3,
                [EnumMember] StructuredCondition = 4
            }
        }
        [DataMember]
        public string ReasonForIgnoringCaveWarning { get; set; }
        [DataMember] public Guid? ResponsibleDoctorId { get; set; }
        [DataMember] public Organisation ResponsibleOrganisation { get; set; }
        [DataMember] public string M8PrescriberHprId { get; set; }
        [DataMember] public string M8PrescriberName { get; set; }
        [DataMember] public short? NumberOfBloodsugarTests { get; set; }
        [DataMember] public bool IsProposedToSeponate { get; set; }
        [DataMember] public bool IsDraftRecall { get; set; }
        [DataMember] public string ProposedToSeponateComment { get; set; }
        [DataMember] public CodedString ProposedToSeponateReason { get; set; }
        [DataMember] public DateTime? ProposedToSeponateDate { get; set; }
        [DataMember] public Guid PrescriptionVersionId { get; set; }
        [DataMember] public DeliveryModes DeliveryMode { get; set; }
        [DataMember] public bool M253ChangedDeliveryMode { get; set; }
        [DataMember] public CodedValue Diagnosis { get; set; }
        [DataMember]
        public bool ConfirmedIsNotFertile { get; set; }

        /// <summary>
        /// Appends a space and the DN of ForholdsregelVedInntak when it is not blank. Dosing "1
        /// tablet" with DN "with food" gives "1 tablet with food". With a null Dssn the result
        /// starts with the space.
        /// </summary>
        public string DssnTextWithForholdsRegel
        {
            get
            {
                var result = Dssn;
                if (!string.IsNullOrWhiteSpace(ForholdsregelVedInntak?.DN)) result += " " + ForholdsregelVedInntak.DN;
                return result;
            }
        }

        /// <summary>
        /// Scalar, coded and reference values are copied as they are, so coded values, PQ and
        /// Organisation objects are shared with the original, and PrescriptionVersionId is carried
        /// over unchanged.
        /// </summary>
        public PrescriptionProperties Clone()
        {
            return new PrescriptionProperties
            {
                AmountInPackages = AmountInPackages,
                BegrunnelseGeneriskBytte = BegrunnelseGeneriskBytte,
                ConditionLatestUpdateDate = ConditionLatestUpdateDate,
                HasNoConditionInFest = HasNoConditionInFest,
                ConditionsInFest = new List<FestCondition>(ConditionsInFest),
                Dssn = Dssn,
                FestId = FestId,
                ForholdsregelVedInntak = ForholdsregelVedInntak,
                FreeTextMedicationId = FreeTextMedicationId,
                Indikasjon = Indikasjon,
                InstitutedBy = InstitutedBy?.Clone(),
                IsLocked = IsLocked,
                RefKode = RefKode,
                Refusjon3ApplicationConfiguration = Refusjon3ApplicationConfiguration?.Clone(),
                ShortDosing = ShortDosing,
                IsKortdoseFromFest = IsKortdoseFromFest,
                DoseUnit = DoseUnit,
                SlvNotificationLatestUpdateDate = SlvNotificationLatestUpdateDate,
                HasNoSlvNotificationInFest = HasNoSlvNotificationInFest,
                ReasonForIgnoringCaveWarning = ReasonForIgnoringCaveWarning,
                VarerTill = VarerTill,
                ResponsibleDoctorId = ResponsibleDoctorId,
                PreparationId = PreparationId,
                ResponsibleOrganisation = ResponsibleOrganisation,
                M8PrescriberHprId = M8PrescriberHprId,
                M8PrescriberName = M8PrescriberName,
                NumberOfBloodsugarTests = NumberOfBloodsugarTests,
                IsProposedToSeponate = IsProposedToSeponate,
                IsDraftRecall = IsDraftRecall,
                ProposedToSeponateComment = ProposedToSeponateComment,
                ProposedToSeponateReason = ProposedToSeponateReason,
                ProposedToSeponateDate = ProposedToSeponateDate,
                PrescriptionVersionId = PrescriptionVersionId,
                DeliveryMode = DeliveryMode,
                M253ChangedDeliveryMode = M253ChangedDeliveryMode,
                Diagnosis = Diagnosis
            };
        }
    }
}
