/*
 * Serializable payload for a patient medication status print: organization and ward, titles,
 * patient details, Cave entries, active and stopped LibPrescription rows, Nib and Fib rows, doctor
 * details, confirmation and information sources. Each member has a distinct Order from 0 to 18, so
 * the wire sequence follows declaration order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class VibStatus
    {
        [DataMember(Order = 0)]
        public string OrganizationName { get; set; }

        [DataMember(Order = 1)]
        public string WardName { get; set; }

        [DataMember(Order = 2)]
        public string OrganizationAddress { get; set; }

        [DataMember(Order = 3)]
        public string StartDateTitle { get; set; }

        [DataMember(Order = 4)]
        public string ReportTitle { get; set; }

        [DataMember(Order = 5)]
        public string PatientsName { get; set; }

        [DataMember(Order = 6)]
        public string PatientsId { get; set; }

        [DataMember(Order = 7)]
        public string PatientsAddress { get; set; }

        [DataMember(Order = 8)]
        public IList<string> Cave { get; set; }

        [DataMember(Order = 9)]
        public IList<LibPrescription> Lib { get; set; }

        /// <summary>
        /// Stopped medications reuse LibPrescription, so each row has the same fields as Lib,
        /// including StopDate and Status.
        /// </summary>
        [DataMember(Order = 10)]
        public IList<LibPrescription> StoppedMedications { get; set; }

        [DataMember(Order = 11)]
        public IList<NibPrescription> Nib { get; set; }

        [DataMember(Order = 12)]
        public IList<FibPrescription> Fib { get; set; }

        [DataMember(Order = 13)]
        public string CurrentDate { get; set; }

        [DataMember(Order = 14)]
        public string DoctorsName { get; set; }

        [DataMember(Order = 15)]
        public string DoctorsSpeciality { get; set; }

        [DataMember(Order = 16)]
        public string DoctorsHprId { get; set; }

        /// <summary>
        /// Reuses the data model's VibConfirmation type rather than a print-specific one.
        /// </summary>
        [DataMember(Order = 17)]
        public VibConfirmation Confirmation { get; set; }

        [DataMember(Order = 18)]
        public string InformationSources { get; set; }
    }
}
