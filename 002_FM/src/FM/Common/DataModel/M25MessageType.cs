using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Default is the zero value, used when no M25 subtype is chosen.
    /// </summary>
    [DataContract]
    public enum M25MessageType
    {
        [EnumMember]
        Default,
        [EnumMember]
        M251,
        [EnumMember]
        M252,
        [EnumMember]
        M253,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        [EnumMember]
        IncrementalMessage,
        [EnumMember]
        LibApprovalBounce,
        [EnumMember]
        LibForApproval,
        [EnumMember]
        M251Response,
        [EnumMember]
        M252Response,
        [EnumMember]
        M253Response,
        [EnumMember]
        NotM25,
    }
}
