using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel
{
    /// <summary>
    /// A confirmation that a patient's medication list (VIB) has been checked: at admission, after
    /// a change, at discharge, and so on; who confirmed it, when, on which ward, and from which
    /// sources.
    /// </summary>
    [DataContract]
    public class VibConfirmation
    {
        /// <summary>
        /// The kinds of confirmation. The upper-case ADMISSION kinds are the preliminary
        /// confirmation dialog's variants (transfer, admission, other).
        /// </summary>
        [DataContract]
        public enum VibConfirmationType
        {
            [EnumMember]
            Admission,
            [EnumMember]
            Discharge,
            [EnumMember]
            Change,
            [EnumMember]
            AfterChange,
            [EnumMember]
            AfterMove,
            [EnumMember]
            Other,
            [EnumMember]
            OtherChanges,
            [EnumMember]
            OtherConfirmed,
            [EnumMember]
            Preliminary,
            [EnumMember]
            PreliminaryAdmission,
            [EnumMember]
            Removed,
            [EnumMember]
            CorrectMedicineAdministration,
            [EnumMember]
            CorrectMedicineAdministrationWithStopp,
            [EnumMember]
            ErrorOrOmmissionMedicine,
            [EnumMember]
            ErrorOrOmmissionFluid,
            [EnumMember]
            ADMISSION_TRANSFER,
            [EnumMember]
            ADMISSION,
            [EnumMember]
            ADMISSION_OTHER
        }

        /// <summary>
        /// Sources, signature, responsible HPR number, institution, comment and other information
        /// may be left out.
        /// </summary>
        public VibConfirmation(Guid id, VibConfirmationType type, Guid confirmedByUserId, string confirmedByName, Guid confirmedForPatientId, DateTime confirmationTimestamp, DateTime? admissionTime, Organisation ward, IList<VibConfirmationSource> sources, Guid? signatureId = null, string responsibleHpr = null, Guid? institutionId = null, string comment = null, string otherInformation = null)
        {
            this.Id = id;
            this.ConfirmationType = type;
            this.ConfirmedByUserId = confirmedByUserId;
            this.ConfirmedByUserName = confirmedByName;
            this.ConfirmedForPatientId = confirmedForPatientId;
            this.ConfirmationTimestamp = confirmationTimestamp;
            this.AdmissionDate = admissionTime;
            this.ResponsibleOrganisation = ward;
            this.Sources = sources;
            this.SignatureId = signatureId;
            this.ResponsibleHpr = responsibleHpr;
            this.InstitutionId = institutionId;
            this.Comment = comment;
            this.OtherInformation = otherInformation;
        }

        /// <summary>
        /// A confirmation made in the given institution, with its other information.
        /// </summary>
        public VibConfirmation(Guid id, VibConfirmationType type, Guid confirmedByUserId, string confirmedByName, Guid confirmedForPatientId, DateTime confirmationTimestamp, DateTime? admissionTime, Organisation ward, IList<VibConfirmationSource> sources, string otherInformation, Guid? confirmedInInstitutionId)
            : this(id, type, confirmedByUserId, confirmedByName, confirmedForPatientId, confirmationTimestamp, admissionTime, ward, sources, institutionId: confirmedInInstitutionId, otherInformation: otherInformation)
        {
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public VibConfirmationType ConfirmationType { get; set; }

        [DataMember]
        public Guid ConfirmedByUserId { get; set; }

        [DataMember]
        public string ConfirmedByUserName { get; set; }

        /// <summary>
        /// The first line of the confirmation's description: who confirmed it.
        /// </summary>
        public string DescriptionLine1 => this.ConfirmedByUserName;

        [DataMember]
        public Guid ConfirmedForPatientId { get; set; }

        [DataMember]
        public DateTime ConfirmationTimestamp { get; set; }

        [DataMember]
        public DateTime? AdmissionDate { get; set; }

        /// <summary>
        /// The ward responsible for the patient when the list was confirmed.
        /// </summary>
        [DataMember]
        public Organisation ResponsibleOrganisation { get; set; }

        [DataMember]
        public IList<VibConfirmationSource> Sources { get; set; }

        [DataMember]
        public Guid? SignatureId { get; set; }

        [DataMember]
        public string ResponsibleHpr { get; set; }

        /// <summary>
        /// The institution the confirmation was made in.
        /// </summary>
        [DataMember]
        public Guid? InstitutionId { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public string OtherInformation { get; set; }
    }
}
