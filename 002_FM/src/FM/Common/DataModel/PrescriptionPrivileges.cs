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
        NotAB
    }
}
