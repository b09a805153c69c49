/*
 * Extends PreparationItem with a string VirkestoffId, the only member this serializable subtype
 * adds.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class VirkestoffPreparationItem : PreparationItem , IVirkestoffPreparationItem
    {
        [DataMember]
        public string VirkestoffId { get; set; }
    }
}
