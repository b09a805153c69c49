/*
 * Extends PreparationItem with a string Varenummer, the only member this serializable subtype
 * adds.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class LegemiddelpakningPreparationItem : PreparationItem, ILegemiddelpakningPreparationItem
    {
        [DataMember]
        public string Varenummer { get; set; }
    }
}
