/*
 * Groups the M1, M5 and M5Rf VibItems queued for signing with their prescription group and an
 * approval flag.
 */
using FM.Common.DataModel;
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class SigningQueueEntry
    {
        [DataMember]
        public VibItem M1VibItem { get; set; }

        [DataMember]
        public VibItem M5VibItem { get; set; }

        [DataMember]
        public VibItem M5RfVibItem { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so it is not serialized and exists only in the process that
        /// sets it.
        /// </summary>
        public VibItemInfoBase SignedAndSentItem { get; set; }

        [DataMember]
        public CodedString PrescriptionGroup { get; set; }

        [DataMember]
        public bool M1RequiresApproval { get; set; }

        /// <summary>
        /// Also not serialized, so an exception recorded here does not reach the other side.
        /// </summary>
        public Exception Error { get; set; }
    }
}
