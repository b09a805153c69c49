/*
 * Serializable result row holding an id, a user id and name, a time stamp, a
 * PrescriptionOperation, and a patient id and name; it has no logic.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PrescriptionAuditInfoSearchResult
    {
        /// <summary>
        /// This is needed for serialization.
        /// </summary>
        public PrescriptionAuditInfoSearchResult()
            : base()
        { }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public String Username { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        [DataMember]
        public PrescriptionOperation Operation { get; set; }

        /// <summary>
        /// Unlike UserId, PatientId is nullable, so a row may carry no patient.
        /// </summary>
        [DataMember]
        public Guid? PatientId { get; set; }

        [DataMember]
        public String PatientName { get; set; }
    }
}
