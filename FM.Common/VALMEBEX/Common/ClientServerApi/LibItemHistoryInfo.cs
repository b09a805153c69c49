/*
 * Holds one medication history entry as a data contract with no logic of its own;
 * DataContractSerializer writes only the members marked DataMember.
 */
namespace VALMEBEX.Common.ClientServerApi
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class LibItemHistoryInfo
    {
        [DataMember]
        public string MedicationName { get; set; }

        [DataMember]
        public string Atc { get; set; }

        [DataMember]
        public string Dosage { get; set; }

        /// <summary>
        /// Nullable, so an unknown start travels as null rather than a placeholder date.
        /// </summary>
        [DataMember]
        public DateTime? TreatmentStart { get; set; }

        /// <summary>
        /// Not nullable: if never assigned, this serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime PrescriptionDate { get; set; }

        [DataMember]
        public DateTime? PrescriptionStopDate { get; set; }

        [DataMember]
        public int ReiterationCount { get; set; }

        [DataMember]
        public bool HasDeliveries { get; set; }

        [DataMember]
        public string Application { get; set; }

        [DataMember]
        public string Indication { get; set; }

        [DataMember]
        public string Usage { get; set; }

        [DataMember]
        public string Amount { get; set; }
    }
}
