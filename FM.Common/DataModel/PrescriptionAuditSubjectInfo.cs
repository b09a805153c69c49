/*
 * Serializable record of one subject's source id, source version, source user and source time plus
 * a target id, with a validity check built on GuidOk.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PrescriptionAuditSubjectInfo
    {
        public PrescriptionAuditSubjectInfo(Guid? sourceId, Guid? sourceVersionId, Guid? sourceUserId, DateTime? timeStamp, Guid? targetId)
        {
            this.SourceId = sourceId;
            this.SourceVersionId = sourceVersionId;
            this.SourceUserId = sourceUserId;
            this.SourceTimeStamp = timeStamp;
            this.TargetId = targetId;
        }

        [DataMember]
        public Guid? SourceId { get; set; }

        [DataMember]
        public Guid? SourceVersionId { get; set; }

        [DataMember]
        public Guid? SourceUserId { get; set; }

        [DataMember]
        public DateTime? SourceTimeStamp { get; set; }

        [DataMember]
        public Guid? TargetId { get; set; }

        /// <summary>
        /// A subject with a non-empty TargetId is valid. Without one, it needs a non-empty SourceId
        /// and SourceUserId and a SourceTimeStamp other than DateTime.MinValue; for example, all of
        /// these set but a null time stamp gives false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!GuidOk(this.TargetId))
                {
                    return (PrescriptionAuditSubjectInfo.GuidOk(this.SourceId)
                            && PrescriptionAuditSubjectInfo.GuidOk(this.SourceUserId)
                            && this.SourceTimeStamp.HasValue
                            && this.SourceTimeStamp.Value != DateTime.MinValue);
                }

                return true;
            }
        }

        /// <summary>
        /// Treats both null and Guid.Empty as missing.
        /// </summary>
        public static bool GuidOk(Guid? id)
        {
            return (id.HasValue && id.Value != Guid.Empty);
        }
    }
}
