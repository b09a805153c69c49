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
        Canceled = 4,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        [EnumMember]
        Admitted,
        [EnumMember]
        Awarning,
        [EnumMember]
        Closed,
        [EnumMember]
        Open,
        [EnumMember]
        Ready,
        [EnumMember]
        Submitted,
        [EnumMember]
        Answered,
        [EnumMember]
        Discharged,
        // Other names the callers use for members above (same value).
        Cancelled = Canceled,
    }
}
