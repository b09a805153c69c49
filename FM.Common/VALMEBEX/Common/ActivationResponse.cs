/*
 * Defines the serialized activation reply, which carries a status from the ActivationStatus enum
 * declared below along with two byte arrays.
 */
using System.Runtime.Serialization;

namespace VALMEBEX.Common
{
    [DataContract]
    public class ActivationResponse
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public ActivationStatus Status { get; set; }

        [DataMember]
        public string StatusText { get; set; }
        
        [DataMember]
        public string RegistrationKeyHint { get; set; }

        [DataMember]
        public byte[] PrivateData { get; set; }

        [DataMember]
        public byte[] Signature { get; set; }
    }
    
    /// <summary>
    /// Values run from zero to four in declaration order, so reordering members changes them.
    /// </summary>
    public enum ActivationStatus
    {
        Sucess,
        InvalidKeyOrEmail,
        Unknown,
        AvailableActivationsExceded,
        InvalidCompIdentity
    }
}
