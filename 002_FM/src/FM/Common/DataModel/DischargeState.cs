using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Other is first and therefore the default zero value.
    /// </summary>
    [DataContract]
    public enum DischargeState
    {
        [EnumMember]
        Other,
        [EnumMember]
        Unknown,
        [EnumMember]
        Updated,
        [EnumMember]
        Unchanged,
        [EnumMember]
        Stopped
    }
}
