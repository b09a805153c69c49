/*
 * Pairs a PhysicalQuantity strength with an integer Order value, serialized as a data contract.
 */
namespace FM.Common.DataModel
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SortedStrength
    {
        [DataMember]
        public int Order { get; set; }

        [DataMember]
        public PhysicalQuantity Strength { get; set; }
    }
}
