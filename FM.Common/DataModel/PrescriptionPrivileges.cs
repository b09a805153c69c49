/*
 * Levels of prescription privilege that IPrescriptionPrivilegeHandler.HasPrivileges checks
 * together with a prescription group. Every member is an EnumMember, so values serialize by name.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public enum PrescriptionPrivileges
    {
        [EnumMember]
        All,
        [EnumMember]
        NotA,
        [EnumMember]
        NotAB,
        [EnumMember]
        AllAllowed,
        [EnumMember]
        AExcluded,
        [EnumMember]
        ABExcluded,
        [EnumMember]
        None,
        [EnumMember]
        GroupAPrivilege,
        [EnumMember]
        GroupBPrivilege,
        [EnumMember]
        NoPrivilege
    }
}
