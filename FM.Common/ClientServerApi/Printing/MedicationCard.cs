/*
 * Serializable payload for a printed medication card: prescribing and confirming doctor,
 * organization, patient, Cave entries and three prescription lists, plus print date and printer
 * name. [KnownType] lets an M25MedicationCard be sent wherever a MedicationCard is declared.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    [KnownType(typeof(M25MedicationCard))]
    public class MedicationCard
    {
        /// <summary>
        /// Members are written by Order, not in declaration order, and ties go alphabetically. So
        /// ConfirmingDoctorName precedes DoctorName, and the lists run Cave (8), Lib (9), Nib (10),
        /// Fib (11).
        /// </summary>
        [DataMember(Order = 1)]
        public string DoctorName { get; set; }

        [DataMember(Order = 1)]
        public string ConfirmingDoctorName { get; set; }

        [DataMember(Order = 4)]
        public string DoctorHprId { get; set; }

        [DataMember(Order = 4)]
        public string ConfirmingDoctorHprId { get; set; }

        [DataMember(Order = 2)]
        public string LocalOrganizationName { get; set; }

        [DataMember(Order = 3)]
        public string LocalOrganizationAddress { get; set; }

        [DataMember(Order = 5)]
        public string LocalOrganizationTelephone { get; set; }
        
        [DataMember(Order = 6)]
        public string PatientName { get; set; }

        [DataMember(Order = 7)]
        public string PatientDetails { get; set; }

        [DataMember(Order = 9)]
        public IList<Prescription> Lib { get; set; }

        [DataMember(Order = 11)]
        public IList<Prescription> Fib { get; set; }

        [DataMember(Order = 10)]
        public IList<Prescription> Nib { get; set; }

        [DataMember(Order = 8)]
        public IList<string> Cave { get; set; }

        [DataMember(Order = 12)]
        public string CurrentDate { get; set; }

        [DataMember(Order = 13)]
        public string CurrentDateTime { get; set; }

        [DataMember(Order = 14)]
        public string PrintedBy { get; set; }
    }
}
