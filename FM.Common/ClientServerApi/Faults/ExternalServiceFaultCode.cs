/*
 * Fault codes for failures reported by external services, in the same data contract namespace as
 * ExternalServiceType. Members serialize by name, and their integer values follow declaration
 * order from zero, so ServiceNotReachable is 0 and NegotiationOrAccessDenied is 24.
 */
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
        [EnumMember]
        UnredeemableRequest,
        [EnumMember]
        FailedLogin,
        [EnumMember]
        ServiceUnavailable,
        [EnumMember]
        EncodingProblem,
        [EnumMember]
        SecurityProblem,
        [EnumMember]
        Unknown,
        /// <summary>
        /// Value 16 is distinct from ServiceUnavailable (12), so a check for one does not match the
        /// other.
        /// </summary>
        [EnumMember]
        ServiceNotAvailable,
        [EnumMember]
        Other,
        [EnumMember]
        DataIntegrityError,
        [EnumMember]
        ConfigurationError,
        [EnumMember]
        InvalidExternalState,
        [EnumMember]
        UserErrorException,
        [EnumMember]
        ErrorRetrievingMessageFromSender,
        [EnumMember]
        EndpointNotFound,
        [EnumMember]
        NegotiationOrAccessDenied,
        /// <summary>
        /// An alias that shares TimeOut's value 1, so both names compare equal; it has no
        /// EnumMember attribute of its own.
        /// </summary>
        Timeout = TimeOut
    }
}
