/*
 * Serializable payload for printing a patient chart: patient and admission details, regular and
 * Behov prescription rows, a logo and confirmation flags. ReportType is a KurveReportType, which
 * ToReportCategory maps to a broader category.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class LibOnKurve
    {
        /// <summary>
        /// Gives the three lists empty instances for code that builds a report.
        /// DataContractSerializer does not run constructors, so after deserialization the lists
        /// hold only what the payload carried.
        /// </summary>
        public LibOnKurve()
        {
            Prescriptions = new List<LibOnKurvePrescription>();
            BehovPrescriptions = new List<LibOnKurvePrescription>();
            BehovDocEmpty = new List<LibOnKurvePrescription>();
        }

        [DataMember(Order = 1)]
        public string PatientName { get; set; }

        [DataMember(Order = 2)]
        public string PatientDetails { get; set; }

        [DataMember(Order = 3)]
        public IList<LibOnKurvePrescription> Prescriptions { get; set; }

        [DataMember(Order = 4)]
        public IList<LibOnKurvePrescription> BehovPrescriptions { get; set; }

        /// <summary>
        /// Has no Order, so this member and the others without one are written alphabetically
        /// before PatientName.
        /// </summary>
        [DataMember]
        public IList<LibOnKurvePrescription> BehovDocEmpty { get; set; }


        [DataMember(Order = 5)]
        public string Year { get; set; }

        [DataMember(Order = 6)]
        public string AdmissionDate { get; set; }

        [DataMember(Order = 7)]
        public string Ward { get; set; }

        [DataMember(Order = 8)]
        public string Cave { get; set; }

        [DataMember(Order = 9)]
        public KurveReportType ReportType { get; set; }

        [DataMember(Order = 10)]
        public string PatientIdentityDetails { get; set; }

        [DataMember]
        public string PatientStreetAddress { get; set; }

        [DataMember]
        public string PatientPostalAndCity { get; set; }

        [DataMember]
        public byte[] InstitutionLogo { get; set; }

        [DataMember]
        public bool? VibConfirmationIsPreliminary { get; set; }

        [DataMember]
        public bool? VibIsConfirmed { get; set; }

        [DataMember]
        public bool EmptyPrint { get; set; }
    }
}
