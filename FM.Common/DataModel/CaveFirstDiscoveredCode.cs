/*
 * Codes for how a CAVE's first discovery is given, as a WCF data contract. NotSpecified (0) and
 * Unspecified (4) are distinct values, as are Age (3) and AgeOfPatient (5).
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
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
        Age,
        [EnumMember]
        Unspecified,
        [EnumMember]
        AgeOfPatient
    }
}
