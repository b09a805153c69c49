/*
 * Fault contract reporting an object type whose version differs from the expected one, with both
 * versions as decimals; it does not derive from UnexpectedFault.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class VersionMismatchFault
    {
        [DataMember]
        public string ObjectType { get; set; }
        [DataMember]
        public decimal Version { get; set; }
        [DataMember]
        public decimal ExpectedVersion { get; set; }
    }
}
