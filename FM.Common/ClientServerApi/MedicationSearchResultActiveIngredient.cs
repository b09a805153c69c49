/*
 * Describes one active ingredient of a medication search hit: its VirkestoffId, its name, an
 * integer Order, and its strength as a PhysicalQuantity.
 */
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class MedicationSearchResultActiveIngredient
    {
        [DataMember]
        public string VirkestoffId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Order { get; set; }

        [DataMember]
        public PhysicalQuantity Strength { get; set; }
    }
}
