/*
 * Technical failure categories for communication, certificates, timeouts, message handling and the
 * database. Each member marked EnumMember is serialized by name. CommunicationCertificateError is
 * first, so it has value 0 and is the default.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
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
        [EnumMember]
        UnknownFault,
        [EnumMember]
        CertificateError,
        [EnumMember]
        CommunicationError,
        [EnumMember]
        ServiceTimeout,
        [EnumMember]
        InvalidMsgHead,
        [EnumMember]
        Other,
        [EnumMember]
        MsgHeadRejectedByM1,
        [EnumMember]
        UnableToReachReseptServices,
        [EnumMember]
        ResepterTransactionProcessingServiceIsNotAvailable,
        [EnumMember]
        M1Timeout,
        [EnumMember]
        NetworkFileTransferFailed,
        [EnumMember]
        NetworkConnectionError,
        [EnumMember]
        ConfigurationError,
        [EnumMember]
        Internal,
        [EnumMember]
        ConnectionBreakup,
        [EnumMember]
        RejectedByRf,
        [EnumMember]
        SentByRfWithErrorInDocument,
        [EnumMember]
        SendTimeout,
        [EnumMember]
        Unknown,
        [EnumMember]
        DatabaseError,
        /// <summary>
        /// Timeout shares the value of TimeOut, so either name compares equal; only TimeOut carries
        /// EnumMember.
        /// </summary>
        Timeout = TimeOut
    }
}
