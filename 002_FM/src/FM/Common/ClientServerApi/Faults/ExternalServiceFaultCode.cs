using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    /// <summary>
    /// Explicit namespace fixes the wire contract, so clients must use the same namespace to
    /// deserialize faults.
    /// </summary>
    [DataContract(Namespace = "http://www.torsaria.com/schemas/eResept/forskrivningsmodul/api#1")]
    public enum ExternalServiceFaultCode
    {
        [EnumMember]
        ServiceNotReachable,
        [EnumMember]
        TimeOut,
        [EnumMember]
        CodedValueFromIncorrectKodeverk,
        [EnumMember]
        UnknownFault,

        [EnumMember]
        CertificateNotFound,
        [EnumMember]
        CertificatePrivateKeyNotFound,
        [EnumMember]
        SecurityFault,
        /// <summary>
        /// A negative application receipt was returned by the external service.
        /// </summary>
        [EnumMember]
        NegativeAppRecReceived,
        [EnumMember]
        InvalidResponse,
        [EnumMember]
        KjerneJournalFault,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        [EnumMember]
        ConfigurationError,
        [EnumMember]
        DataIntegrityError,
        [EnumMember]
        EncodingProblem,
        [EnumMember]
        EndpointNotFound,
        [EnumMember]
        ErrorRetrievingMessageFromSender,
        [EnumMember]
        FailedLogin,
        [EnumMember]
        InvalidExternalState,
        [EnumMember]
        NegotiationOrAccessDenied,
        [EnumMember]
        Other,
        [EnumMember]
        SecurityProblem,
        [EnumMember]
        ServiceNotAvailable,
        [EnumMember]
        ServiceUnavailable,
        [EnumMember]
        UnredeemableRequest,
        [EnumMember]
        UserErrorException,
        // Other names the callers use for members above (same value).
        Timeout = TimeOut,
        Unknown = UnknownFault,
    }
}
