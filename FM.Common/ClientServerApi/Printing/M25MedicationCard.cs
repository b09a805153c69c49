/*
 * Extends MedicationCard with identifier and timestamp text, stopped prescriptions, detailed Cave
 * entries and doctor speciality; CaveDetailItem is one such entry. Derived members are serialized
 * after all MedicationCard members, in alphabetical order because they have no Order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class M25MedicationCard : MedicationCard
    {
        [DataMember]
        public string M251DateTime { get; set; }
        
        [DataMember]
        public string M251Id { get; set; }
        
        [DataMember]
        public IList<StoppedPrescription> StoppedPrescriptions { get; set; }

        [DataMember]
        public IList<CaveDetailItem> CaveDetails { get; set; }

        [DataMember]
        public string DoctorSpeciality { get; set; }
    }

    [DataContract(Namespace = ApiConstants.Namespace)]
    public class CaveDetailItem
    {
        [DataMember]
        public string Atc { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Reaction { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public string Updated { get; set; }

        [DataMember]
        public string ActiveIngredients { get; set; }

        /// <summary>
        /// Computed and not serialized. It is true only when both Name and ActiveIngredients hold
        /// non-whitespace text, so Name "X" with ActiveIngredients "  " gives false.
        /// </summary>
        public bool HasNameAndActiveIngredients
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Name) && !string.IsNullOrWhiteSpace(ActiveIngredients);
            }
        }
    }

}
