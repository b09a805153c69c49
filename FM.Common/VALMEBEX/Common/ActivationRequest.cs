/*
 * Declares the serialized payload for an activation request; under DataContract only members
 * marked DataMember are serialized, and it nests an AppInfo beside the KeyValue, EmailAddress and
 * machine strings.
 */
using System.Runtime.Serialization;

namespace VALMEBEX.Common
{
    [DataContract]
    public class ActivationRequest
    {
        [DataMember]
        public AppInfo Application { get; set; }

        [DataMember]
        public string CompIdentity { get; set; }

        [DataMember]
        public string InstanceId { get; set; }

        [DataMember]
        public string Culture { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string KeyValue { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }
    }
}
