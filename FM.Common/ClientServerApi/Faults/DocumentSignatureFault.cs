/*
 * Fault contract for a document signature error that carries one message; unlike most faults here,
 * it does not derive from UnexpectedFault.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class DocumentSignatureFault
    {
        [DataMember]
        public string Message { get; private set; }
        public DocumentSignatureFault(string message)
        {
            Message = message;
        }
    }
}
