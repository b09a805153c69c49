/*
 * Defines a validation request contract: a PrivateData byte array plus the CompIdentity,
 * InstanceId, MachineName and UserName strings also found in ActivationRequest.
 */
using System.Runtime.Serialization;

namespace VALMEBEX.Common
{
    [DataContract]
    public class ValidationRequest
    {
        [DataMember]
        public byte[] PrivateData { get; set; }

        [DataMember]
        public string CompIdentity { get; set; }

        [DataMember]
        public string InstanceId { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string UserName { get; set; }
    }
}
