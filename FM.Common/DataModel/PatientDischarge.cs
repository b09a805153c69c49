/*
 * Serializable record of one patient discharge: status, sender, open and close times, user
 * references and a linked document Guid. The nullable fields may be absent. SentAt, SentBy and
 * DischargeLibDocumentId are not nullable, so when unset they hold DateTime.MinValue or
 * Guid.Empty.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PatientDischarge
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid PatientId { get; set; }

        [DataMember]
        public PatientDischargeStatus Status { get; set; }

        [DataMember]
        public DateTime SentAt { get; set; }

        [DataMember]
        public DateTime? LastOpenedAt { get; set; }

        [DataMember]
        public DateTime? LastClosedAt { get; set; }

        [DataMember]
        public string DischargeFrom { get; set; }

        [DataMember]
        public string DischargeFromName { get; set; }

        [DataMember]
        public Guid SentBy { get; set; }

        [DataMember]
        public string SentByDesc { get; set; }

        [DataMember]
        public Guid? CanceledBy { get; set; }

        [DataMember]
        public Guid? LastOpenedBy { get; set; }

        [DataMember]
        public string LastOpenedByDesc { get; set; }

        [DataMember]
        public Guid DischargeLibDocumentId { get; set; }
        
        [DataMember]
        public DateTime? LastActionTime { get; set; }

        [DataMember]
        public Guid? AuditRestoreId { get; set; }
        
        /// <summary>
        /// Only NotStarted and Started count as active; any other Status gives false. Not a data
        /// member, so it is derived from Status after transfer.
        /// </summary>
        public bool IsActive => Status == PatientDischargeStatus.NotStarted || Status == PatientDischargeStatus.Started;
    }
}
