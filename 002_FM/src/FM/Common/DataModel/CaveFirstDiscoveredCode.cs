using System.Runtime.Serialization;
using FM.Common.Resources.Exceptions;

namespace FM.Common.DataModel
{
    /// <summary>
    /// NotSpecified is pinned to zero so an unset value reads as not specified.
    /// </summary>
    [DataContract]
    public enum CaveFirstDiscoveredCode
    {
        [EnumMember]
        NotSpecified = 0,

        [EnumMember]
        Unknown,

        [EnumMember]
        Date,

        [EnumMember]
        Age
    }
}
