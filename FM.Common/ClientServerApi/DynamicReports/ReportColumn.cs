/*
 * Enumerates the columns a dynamic prescription report can hold, plus small enums for the
 * generation method and the report status. Values count up implicitly from None = 0 and
 * PatientName = 1. The later blocks are aliases: each one names an existing member, shares its
 * number and adds no column. Only members marked EnumMember belong to the data contract. The
 * unmarked ones work in code, but a DataContractSerializer rejects a value that no marked member
 * carries.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.DynamicReports
{
    [DataContract]
    public enum ReportColumn
    {
        /// <summary>
        /// None is 0, the default of an unset ReportColumn; Nothing and Unknown alias it further
        /// down.
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// The explicit 1 equals what implicit numbering would give anyway. Every later unaliased
        /// member counts on from here, for example AtcCode is 3 and ReseptGruppe is 29. Inserting a
        /// member therefore shifts the value of every member after it.
        /// </summary>
        [EnumMember]
        PatientName = 1,

        [EnumMember]
        PatientIdentity,

        [EnumMember]
        AtcCode,

        [EnumMember]
        Bruk, //CauseOfTermination

        [EnumMember]
        Legemiddelnavn, //ContentCode

        [EnumMember]
        Virkestoff, //ContentCode

        [EnumMember]
        Indikasjon, //Condition

        [EnumMember]
        Bruksomrade, //Usage

        [EnumMember]
        Dssn, //Usage
        
        [EnumMember]
        Mengde, //ContentCode

        [EnumMember]
        Reit,

        [EnumMember]
        Refusjon,

        [EnumMember]
        SLVApplication,

        [EnumMember]
        SLVReplyDate,

        [EnumMember]
        SLVReply,

        [EnumMember]
        InstitutedBy,

        [EnumMember]
        InstitutedDate, //InstitutionDate

        [EnumMember]
        Forskrivningsdato, //Date

        [EnumMember]
        Byttereservasjon, //IsReceiptToHalter

        [EnumMember]
        BegrunnelseForByttereservasjon,

        [EnumMember]
        LockedPrescription, //CauseOfDisablementCode

        [EnumMember]
        Draft,

        [EnumMember]
        Prescriber,

        [EnumMember]
        Delivery,

        [EnumMember]
        Recalled,

        [EnumMember]
        RecallDate,

        [EnumMember]
        Deleted,

        [EnumMember]
        DeleteDate,

        [EnumMember]
        ReseptGruppe,

        /// <summary>
        /// From here to IsHeadOfHistoryChain (values 30 to 49) no member has EnumMember, so these
        /// columns exist only outside the data contract.
        /// </summary>
        M1DocumentCompressed,
        M1DocumentUncompressed,
        Compression,
        PatientId,
        PrescriptionId,
        InstitutedByType,
        DiagnosisV,
        DiagnosisS,
        AmountInPackagesUnit,
        AmountInPackagesValue,
        RequestedBy,
        RegisteredBy,
        ApprovedBy, //Approval.ApprovedBy
        CurrentState,
        PrescriptionType,
        GenDate,
        PatientResponsibleHprId,
        LibResponsibleHprId,
        MedicationId,
        IsHeadOfHistoryChain,

        /// <summary>
        /// TreatmentStopDate (50) is marked although its neighbours are not; StoppDate in the
        /// printout block aliases it.
        /// </summary>
        [EnumMember]
        TreatmentStopDate,

        M8Prescriber,
        PrintoutDate,
        DeliveryDate,
        LocalEntryApprovalDate,
        PlannedMedicationReview,
        PatientCount,

        ExcludeFromMedicationReview,

        [EnumMember]
        ReviewDate,

        Fastlege,

        PrescriptionVersionId,

        SortedStrength,

        /// <summary>
        /// Columns only the application server's report generator computes (never sent, so not marked).
        /// </summary>
        Id,
        LinkValue,
        PatientFirstName,
        FollowUpDate,
        NumberOfMedicationReview,
        NumberOfDelivery,
        PostMedicationReviewDays,
        PrescriberEmail,
        PrescriberHprNumber,
        CanUseForMedicationReviewStatistics,
        /// <summary>
        /// SetOfUsage continues the count at 72 and AbandonedDate ends it at 88. These are new
        /// values, not aliases of any member from 1 to 29, so they never compare equal to those.
        /// </summary>
        [EnumMember]
        SetOfUsage,

        [EnumMember]
        DosagePerDay,

        [EnumMember]
        Repit,

        [EnumMember]
        Reimbursement,

        [EnumMember]
        SentAccessApplication,

        [EnumMember]
        AccessApplicationReply,

        [EnumMember]
        DMPReply,

        [EnumMember]
        Created,

        [EnumMember]
        CreatedDate,

        [EnumMember]
        PrescriberGpName,

        [EnumMember]
        ReservationAgainstSubstitution,

        [EnumMember]
        ReservationReason,

        [EnumMember]
        Dispensation,

        [EnumMember]
        WithDrawn,

        [EnumMember]
        WithDrawnDate,

        [EnumMember]
        Abandoned,

        [EnumMember]
        AbandonedDate,


        /// <summary>
        /// The names the client's column chooser (S41) gives the same columns (its labels name them).
        /// </summary>
        Name = PatientName,
        /// <summary>
        /// From here on every member has an initializer that names an earlier member, so no new
        /// values appear. Name and PatientName are both 1, so one switch cannot list both as case
        /// labels.
        /// </summary>
        PatientNo = PatientIdentity,
        ATC = AtcCode,
        DrugUser = Bruk,
        Package = Legemiddelnavn,
        Active = Virkestoff,
        Indication = Indikasjon,
        Usage = Bruksomrade,
        DSSN = Dssn,
        Amount = Mengde,
        UsePeriodAmount = Reit,
        FormPaid = Refusjon,
        SoftApplyDate = SLVApplication,
        SoftReplyDate = SLVReplyDate,
        SoftReply = SLVReply,
        /// <summary>
        /// Because several names share one value, Enum.ToString may show any of them. For example,
        /// 17 can print as InstitutedDate, ApprovedDate, Estimert, EstablishingDate or
        /// FirstPresription.
        /// </summary>
        ApprovedDate = InstitutedDate,
        DateFrom = Forskrivningsdato,
        NoSubstitution = Byttereservasjon,
        NoSubstitutionReason = BegrunnelseForByttereservasjon,
        Prescribedby = Prescriber,
        RxDraft = Draft,
        RecalledDate = RecallDate,
        MedicationReview = ReviewDate,

        /// <summary>
        /// The names the printout (R32) gives the same columns (its labels name them).
        /// </summary>
        NavnFromStyrke = Legemiddelnavn,
        Slv = SLVApplication,
        ReplyDate = SLVReplyDate,
        SlvAnswer = SLVReply,
        Instituert = InstitutedBy,
        Estimert = InstitutedDate,
        SentDate = Forskrivningsdato,
        PrescriberName = Prescriber,
        ByttereservasjonBegrunnelse = BegrunnelseForByttereservasjon,
        IsDelivery = Delivery,
        StoppDate = TreatmentStopDate,

        /// <summary>
        /// The names the clipboard copy (S47) gives the same columns (its labels name them).
        /// </summary>
        ChangeReservationReason = BegrunnelseForByttereservasjon,
        Dosage = Bruk,
        IndicationArea = Bruksomrade,
        ChangeReservation = Byttereservasjon,
        Dispense = Delivery,
        UnfinishedPrescription = Draft,
        CreationDate = Forskrivningsdato,
        Establisher = InstitutedBy,
        EstablishingDate = InstitutedDate,
        TradeName = Legemiddelnavn,
        ClosedPrescription = LockedPrescription,
        AmountEachTime = Mengde,
        Patient = PatientIdentity,
        Refund = Refusjon,
        ReoccurringPrescription = Reit,
        SlvApplication = SLVApplication,
        SlvComment = SLVReply,
        SlvReplyDate = SLVReplyDate,
        ApplicationForm = Virkestoff,
        Prescriptiongroup = ReseptGruppe,

        /// <summary>
        /// The names the application server's report generator gives the same columns (the view fields it reads name them).
        /// </summary>
        Nothing = None,
        /// <summary>
        /// Nothing, Unknown and None are all 0, so a test against any one of them matches the
        /// default value.
        /// </summary>
        Unknown = None,
        Atc = AtcCode,
        Use = Bruk,
        Medication = Legemiddelnavn,
        Substance = Virkestoff,
        UseInArea = Bruksomrade,
        ReferrentHome = Refusjon,
        Begrunnelse = BegrunnelseForByttereservasjon,
        SubstituteJustification = BegrunnelseForByttereservasjon,
        SubstituteReservation = Byttereservasjon,
        IsDeleted = Deleted,
        DeletedTime = DeleteDate,
        IsDraft = Draft,
        CreateTime = Forskrivningsdato,
        /// <summary>
        /// CreateTime and EntryDate both alias Forskrivningsdato (18), as do DateFrom, SentDate and
        /// CreationDate above.
        /// </summary>
        EntryDate = Forskrivningsdato,
        FirstPresription = InstitutedDate,
        UsageGroup = ReseptGruppe,
        Category = ReseptGruppe,
        MedicationIsLocked = LockedPrescription,
        Locked = LockedPrescription,
        IdentityValue = PatientIdentity,
        RecalledRfDate = RecallDate,
        MedicationIsRecalled = Recalled,
        SLVApplicationStatus = SLVReply,
        /// <summary>
        /// SLVApplicationStatus and SlvApplicationStatus differ only in case and both equal
        /// SLVReply (15), so Enum.Parse with ignoreCase yields the same value for either.
        /// </summary>
        SlvApplicationStatus = SLVReply,
        SLVApplicationStatusDate = SLVReplyDate,
        SlvApplicationStatusDate = SLVReplyDate,
        Signed = Prescriber,
        ATCCode = AtcCode,
    }

    /// <summary>
    /// DynamicReportsView is 0 and so the value of an unset method; LesVarerIBrukMethod and
    /// Optimized are both 1.
    /// </summary>
    [DataContract]
    public enum ReportGenerationMethod
    {
        [EnumMember]
        DynamicReportsView,
        [EnumMember]
        LesVarerIBrukMethod,
        /// <summary>
        /// The application server's name for LesVarerIBrukMethod (the rows come from the LesVarerIBruk load).
        /// </summary>
        Optimized = LesVarerIBrukMethod
    }

    /// <summary>
    /// Generating and its alias Pending are 0, so a new ReportStatus reads as still generating;
    /// Ready is 1 and Failed is 2.
    /// </summary>
    [DataContract]
    public enum ReportStatus
    {
        [EnumMember]
        Generating,

        [EnumMember]
        Success,

        [EnumMember]
        Error,
        /// <summary>
        /// The application server's names for the same three states.
        /// </summary>
        Pending = Generating,
        Ready = Success,
        Failed = Error
    }
}
