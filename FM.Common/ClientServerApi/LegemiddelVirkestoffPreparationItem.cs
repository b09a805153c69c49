/*
 * Extends PreparationItem with a string LegemiddelVirkestoffId, the only member this serializable
 * subtype adds.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class LegemiddelVirkestoffPreparationItem : PreparationItem , ILegemiddelVirkestoffPreparationItem
    {
        [DataMember]
        public string LegemiddelVirkestoffId { get; set; }
    }
}
