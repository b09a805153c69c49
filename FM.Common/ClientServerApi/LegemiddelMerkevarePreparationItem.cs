/*
 * Extends PreparationItem with a string LegemiddelMerkevareId, the only member this serializable
 * subtype adds.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class LegemiddelMerkevarePreparationItem : PreparationItem , ILegemiddelMerkevarePreparationItem
    {
        [DataMember]
        public string LegemiddelMerkevareId { get; set; }
    }
}
