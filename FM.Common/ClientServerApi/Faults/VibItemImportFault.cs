/*
 * Fault contract carrying a message head id for a Vib item import error; only the constructor sets
 * it.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class VibItemImportFault
    {
        [DataMember]
        public string MsgHeadId { get; private set; }
        public VibItemImportFault(string msgHeadId)
        {
            MsgHeadId = msgHeadId;
        }
    }
}
