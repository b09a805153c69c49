using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Each value allows fewer prescription groups than the one before it.
    /// </summary>
    [DataContract]
    public enum PrescriptionPrivileges
    {
        [EnumMember]
        All,
        [EnumMember]
        NotA,
        [EnumMember]
        NotAB,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        [EnumMember]
        None,
        [EnumMember]
        AllAllowed,
        [EnumMember]
        AExcluded,
        [EnumMember]
        ABExcluded,
        [EnumMember]
        GroupAPrivilege,
        [EnumMember]
        GroupBPrivilege,
        [EnumMember]
        NoPrivilege,
    }
}
