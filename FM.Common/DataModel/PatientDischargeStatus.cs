/*
 * Holds the stage of a patient's discharge as a WCF data contract with explicit numbers 1 to 13.
 */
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
        [EnumMember]
        Answered = 5,
        [EnumMember]
        Discharged = 6,
        [EnumMember]
        Submitted = 7,
        /// <summary>
        /// Cancelled (8) and Canceled (4) are separate members with different numbers and
        /// EnumMember names.
        /// </summary>
        [EnumMember]
        Cancelled = 8,
        [EnumMember]
        Ready = 9,
        [EnumMember]
        Admitted = 10,
        [EnumMember]
        Open = 11,
        [EnumMember]
        Awarning = 12,
        /// <summary>
        /// Every member carries an explicit number, so reordering lines leaves stored values
        /// unchanged.
        /// </summary>
        [EnumMember]
        Closed = 13
    }
}
