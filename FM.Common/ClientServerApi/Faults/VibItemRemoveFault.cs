/*
 * Fault contract for a Vib item removal error, carrying the item's Guid and its state as a coded
 * string. Both are set only in the constructor and both are serialized.
 */
using System;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class VibItemRemoveFault
    {
        [DataMember]
        public Guid VibItemId { get; private set; }
        [DataMember]
        public CodedString VibItemState { get; private set; }
        public VibItemRemoveFault(
            Guid vibItemId,
            CodedString vibItemState)
        {
            VibItemId = vibItemId;
            VibItemState = vibItemState;
        }
    }
}
