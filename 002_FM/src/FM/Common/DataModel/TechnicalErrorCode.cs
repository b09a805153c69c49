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
        UnknownFault,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        [EnumMember]
        ConfigurationError,
        [EnumMember]
        ConnectionBreakup,
        [EnumMember]
        DatabaseError,
        [EnumMember]
        Internal,
        [EnumMember]
        InvalidMsgHead,
        [EnumMember]
        M1Timeout,
        [EnumMember]
        MsgHeadRejectedByM1,
        [EnumMember]
        NetworkConnectionError,
        [EnumMember]
        NetworkFileTransferFailed,
        [EnumMember]
        Other,
        [EnumMember]
        RejectedByRf,
        [EnumMember]
        ResepterTransactionProcessingServiceIsNotAvailable,
        [EnumMember]
        SendTimeout,
        [EnumMember]
        SentByRfWithErrorInDocument,
        [EnumMember]
        UnableToReachReseptServices,
        [EnumMember]
        Unknown,
        [EnumMember]
        CertificateError,
        [EnumMember]
        CommunicationError,
        [EnumMember]
        ServiceTimeout,
        // Other names the callers use for members above (same value).
        Timeout = TimeOut,
    }
}
