/*
 * Fault contract raised when client and server versions differ. It serializes both version strings
 * and sets the inherited CorrelationId, leaving ErrorMessage and ErrorDetail null.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class ClientAndServerVersionMismatchFault : UnexpectedFault
    {
        [DataMember]
        public string ClientVersion { get; set; }
        [DataMember]
        public string ServerVersion { get; set; }
        public ClientAndServerVersionMismatchFault(
            string clientVersion,
            string serverVersion,
            string correlationId)
        {
            ClientVersion = clientVersion;
            ServerVersion = serverVersion;
            CorrelationId = correlationId;
        }
    }
}
