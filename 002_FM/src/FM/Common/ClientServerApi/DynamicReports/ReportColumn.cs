using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.DynamicReports
{
    /// <summary>
    /// Only members marked EnumMember serialize over the data contract; unmarked ones can be used
    /// locally but fail if sent.
    /// </summary>
    [DataContract]
    public enum ReportColumn
    {
        /// <summary>
        /// None is zero by default, so an unset column reads as None.
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// Explicit 1 pins the start; every later member counts up from here in declaration order.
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
        /// These members have no EnumMember attribute, so sending one in a data contract message
        /// fails serialization.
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
        /// Marked again for serialization although placed among unmarked members; its number still
        /// follows declaration order.
        /// </summary>
        [EnumMember]
        TreatmentStopDate,

        /// <summary>
        /// Adding members anywhere above the end renumbers all that follow, which matters if values
        /// are stored as integers.
        /// </summary>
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

        /// <summary>
        /// Keep new columns at the end to preserve the numbers of existing ones.
        /// </summary>
        SortedStrength,
        
    }

    /// <summary>
    /// Selects how a report is produced: from the view or through the LesVarerIBruk call.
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
    /// Generating is the first member and thus the default value zero.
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
