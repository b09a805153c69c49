/*
 * One stopped medication as printed on an M25MedicationCard: ATC code, name, ingredients, and stop
 * date, reason and comment, all as text. Members are written alphabetically.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class StoppedPrescription
    {
        [DataMember]
        public string Atc { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ActiveIngredients { get; set; }  

        [DataMember]
        public string StopDate { get; set; }

        [DataMember]
        public string StopReason { get; set; }

        [DataMember]
        public string StopComment { get; set; }
    }
}
