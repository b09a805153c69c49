using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Technical cause of a failed send to the prescription register; sent over WCF.
    /// </summary>
    [DataContract]
    public enum TechnicalErrorCode
    {
        [EnumMember]
        CommunicationCertificateError,
        [EnumMember]
        ServiceNotReachable,
        [EnumMember]
        TimeOut,
        [EnumMember]
        MessageFault,
        [EnumMember]
        SecurityFault,
        /// <summary>
        /// Fallback when the failure fits none of the named causes.
        /// </summary>
        [EnumMember]
        UnknownFault
    }
}
