/*
 * Print row used in MedicationCard's Lib, Fib and Nib lists: usage, name, ingredients, indication,
 * dates and reimbursement. Every field is a preformatted string.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace=ApiConstants.Namespace)]
    public class Prescription
    {
        [DataMember(Order = 1)]
        public string Bruk { get; set; }

        [DataMember(Order = 2)]
        public string Name { get; set; }

        [DataMember(Order = 3)]
        public string ActiveIngredients { get; set; }

        [DataMember(Order = 4)]
        public string Indication { get; set; }

        [DataMember(Order = 5)]
        public string Bruksomrade { get; set; }

        [DataMember(Order = 6)]
        public string Dssn { get; set; }

        /// <summary>
        /// Date and ValidUntil are plain text, so this type does no date formatting.
        /// </summary>
        [DataMember(Order = 7)]
        public string Date { get; set; }

        [DataMember(Order = 8)]
        public string PrescriptionType { get; set; }

        [DataMember(Order = 9)]
        public string ReimbursementBasis { get; set; }

        [DataMember(Order = 10)]
        public string ReimbursementCode { get; set; }

        [DataMember(Order = 11)]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Status is free text here, whereas LibPrescription defines fixed Status constants.
        /// </summary>
        [DataMember(Order = 12)]
        public string Status { get; set; }

        [DataMember(Order = 13)]
        public string ReasonForChange { get; set; }

        [DataMember(Order = 14)]
        public string ValidUntil { get;  set; }

        [DataMember(Order = 15)]
        public string Atc { get; set; }

        /// <summary>
        /// Has no Order, so it is written first, ahead of Bruk at Order 1.
        /// </summary>
        [DataMember]
        public string ForholdsregelVedInntak { get; set; }
    }
}
