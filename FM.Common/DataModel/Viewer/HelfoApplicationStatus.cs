/*
 * Statuses of a Helfo application, from Draft and Sent through review to Granted, Rejected or
 * Expired. None is value 0 and so the default, and every member serializes by name.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Viewer
{
    [DataContract]
    public enum HelfoApplicationStatus
    {
        [EnumMember]
        None,
        [EnumMember]
        Sent,
        [EnumMember]
        Granted,
        [EnumMember]
        Rejected,
        [EnumMember]
        Expired,
        [EnumMember]
        Draft,
        [EnumMember]
        InCountyReview,
        [EnumMember]
        InProgress,
        [EnumMember]
        ApplicationInProcess,
        [EnumMember]
        ReplyGranted,
        [EnumMember]
        WaitingForReply,
        [EnumMember]
        VnrMissing,
        [EnumMember]
        NotHelfoApproved,
        [EnumMember]
        Finished
    }
}
