using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Numbered from 1, so default(PatientDischargeStatus) is 0 and matches no member.
    /// </summary>
    [DataContract]
    public enum PatientDischargeStatus
    {
        [EnumMember]
        NotStarted = 1,
        [EnumMember]
        Started = 2,
        [EnumMember]
        Completed = 3,
        [EnumMember]
        Canceled = 4
    }
}
