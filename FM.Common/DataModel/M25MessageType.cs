/*
 * Kinds of M25 message and their responses, plus LIB approval cases, NotM25 and
 * IncrementalMessage. Every member is an EnumMember, so data contract serialization writes the
 * names.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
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
        [EnumMember]
        M252Response,
        [EnumMember]
        M253Response,
        [EnumMember]
        M251Response,
        [EnumMember]
        LibForApproval,
        [EnumMember]
        LibApprovalBounce,
        [EnumMember]
        NotM25,
        [EnumMember]
        IncrementalMessage
    }
}
