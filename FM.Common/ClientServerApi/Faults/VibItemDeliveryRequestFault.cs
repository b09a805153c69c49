/*
 * Fault contract carrying the Guid of a Vib item for a delivery request error; only the
 * constructor can set the id.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class VibItemDeliveryRequestFault
    {
        [DataMember]
        public Guid VibItemId { get; private set; }
        public VibItemDeliveryRequestFault(Guid vibItemId)
        {
            VibItemId = vibItemId;
        }
    }
}
