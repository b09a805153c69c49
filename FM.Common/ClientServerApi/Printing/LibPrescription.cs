/*
 * Print row for a medication list entry, with name, ingredients, dosing, reimbursement and
 * validity data. The ordered data members go over the wire. SortedStrength, RecallDate and
 * LastChangeDate carry no [DataMember] and stay local, and SortedStrengthSorting wraps
 * SortedStrength in a comparer for ordering by strength.
 */
using System;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class LibPrescription
    {
        [DataMember(Order = 0)]
        public string Status { get; set; }

        [DataMember(Order = 1)]
        public string Bruk { get; set; }

        [DataMember(Order = 2)]
        public string NavnFormStyrke { get; set; }

        /// <summary>
        /// Shares Order 2 with NavnFormStyrke. Ties are written alphabetically, so Name goes first.
        /// </summary>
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

        [DataMember(Order = 7)]
        public string PrescriptionType { get; set; }

        [DataMember(Order = 8)]
        public bool HasReimbursement { get; set; }

        [DataMember(Order = 9)]
        public string ReimbursementBasis { get; set; }

        [DataMember(Order = 10)]
        public string ReimbursementCode { get; set; }

        [DataMember(Order = 11)]
        public string Begrunnelse { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is sent as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 12)]
        public DateTime VarerTil { get; set; }

        [DataMember(Order = 13)]
        public Guid VibItemId { get; set; }

        [DataMember(Order = 14)]
        public string AtcCode { get; set; }

        [DataMember(Order = 15)]
        public string Dosering { get; set; }

        [DataMember(Order = 16)]
        public string ShortDosing { get; set; }

        [DataMember(Order = 17)]
        public DateTime? StopDate { get; set; }

        [DataMember(Order = 18)]
        public KortdoseAndDoseUnit KortdoseInformation { get; set; }

        [DataMember(Order = 19)]
        public Guid TreatmentId { get; set; }

        /// <summary>
        /// Const fields are never serialized; these are the fixed texts for Status.
        /// </summary>
        public const string StatusNew = "Ny";
        public const string StatusChanged = "Endret";
        public const string StatusUnchanged = "Som før";
        public const string StatusStopped = "Sep";


        public System.Collections.Generic.IList<SortedStrength> SortedStrength { get; set; }

        /// <summary>
        /// Builds a new StrengthAndOrderComparer on each read and hands it the current
        /// SortedStrength list.
        /// </summary>
        public IStrengthAndOrderComparer SortedStrengthSorting
        {
            get {
                return new StrengthAndOrderComparer() {ActiveIngredients = SortedStrength};
            }
        }

        public DateTime? RecallDate { get; set; }

        /// <summary>
        /// Has no Order, so it is written ahead of the ordered members.
        /// </summary>
        [DataMember]
        public string DssnWithForholdsRegel { get; set; }

        public DateTime? LastChangeDate { get; set; }
    }
}
