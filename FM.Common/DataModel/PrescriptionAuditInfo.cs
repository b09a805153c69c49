using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// One audited prescription operation, with its source and target subjects.
    /// </summary>
    [DataContract]
    public class PrescriptionAuditInfo
    {
        /// <summary>
        /// This is needed for serialization.
        /// </summary>
        public PrescriptionAuditInfo()
            : base()
        { }

        /// <summary>
        /// Guid.Empty marks an audit that has not yet been stored, so CanCompleteAudit is false
        /// until a real Id is set.
        /// </summary>
        public PrescriptionAuditInfo(Guid userId, DateTime timeStamp, PrescriptionOperation operation, Guid patientId, String sourceVib, String targetVib, List<PrescriptionAuditSubjectInfo> subjects)
            : this(Guid.Empty, userId, timeStamp, operation, patientId, sourceVib, targetVib, subjects)
        { }

        public PrescriptionAuditInfo(Guid id, Guid userId, DateTime timeStamp, PrescriptionOperation operation, Guid patientId, String sourceVib, String targetVib, List<PrescriptionAuditSubjectInfo> subjects)
            : base()
        {
            this.Id = id;
            this.UserId = userId;
            this.TimeStamp = timeStamp;
            this.Operation = operation;
            this.PatientId = patientId;
            this.SourceVib = sourceVib;
            this.TargetVib = targetVib;
            this.Subjects = subjects;
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid? UserId { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        [DataMember]
        public PrescriptionOperation Operation { get; set; }

        /// <summary>
        /// Patient_ID
        /// </summary>
        [DataMember]
        public Guid? PatientId { get; set; }

        [DataMember]
        public String SourceVib { get; set; }

        [DataMember]
        public String TargetVib { get; set; }

        [DataMember]
        public List<PrescriptionAuditSubjectInfo> Subjects { get; set; }

        /// <summary>
        /// This is needed to give information about the state of subjects after the audit is performed.
        /// </summary>
        [DataMember]
        public List<PrescriptionAuditSubjectInfo> CurrentSubjects { get; set; }

        /// <summary>
        /// Finds the subject that hasn't been sopped yet, and sets the TargetId.
        /// Also adds new subject for start IDs that haven't been stopped yet, as these spring out 
        /// when the user stops a prescription with only one medication.
        /// </summary>
        /// <param name="targetIds"></param>
        /// <param name="targetVib"></param>
        public void StopAudit(List<Guid?> targetIds, String targetVib)
        {
            this.TargetVib = targetVib;
            if (targetIds != null && targetIds.Count > 0)
            {
                // Only the first subject without a target gets one. It takes the last id in the
                // list.
                if (this.Subjects == null)
                {
                    this.Subjects = new List<PrescriptionAuditSubjectInfo>();
                }
                var x = this.Subjects.FirstOrDefault(s => !s.TargetId.HasValue);
                if (x != null)
                {
                    x.TargetId = targetIds.Last();
                    targetIds.RemoveAt(targetIds.Count - 1); // Remove last TargetId, as this is just added to the relevant PrescriptionAuditSubjectInfo above
                }
            
                //Add all stopped prescriptions which has not had their event triggered (SendPrescriptionToBin).
                //This will be the case when confirming the stop of a "compound" prescription, ie. multiple prescriptions on one Message object
                for (int i = targetIds.Count - 1; i >= 0; i--)
                {
                    if (targetIds[i].HasValue)
                    {
                        this.Subjects.Add(new PrescriptionAuditSubjectInfo(null, null, null, null, targetIds[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Requires a non-empty user and patient, a set time and at least one VIB. An empty or null
        /// subject list counts as valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if(PrescriptionAuditSubjectInfo.GuidOk(this.UserId) && TimeStamp != DateTime.MinValue && PrescriptionAuditSubjectInfo.GuidOk(this.PatientId))
                {
                    if (!string.IsNullOrWhiteSpace(this.SourceVib) || !string.IsNullOrWhiteSpace(this.TargetVib))
                    {
                        if (this.Subjects != null && this.Subjects.Count > 0)
                        {
                            return this.Subjects.TrueForAll(x => x.IsValid);
                        }
                        return true;
                    }
                }   

                return false;
            }
        }

        /// <summary>
        /// Unlike IsValid, this checks only a stored Id and ignores the user, patient and time.
        /// </summary>
        public bool CanCompleteAudit
        {
            get
            {
                if (PrescriptionAuditSubjectInfo.GuidOk(this.Id)) 
                {
                    if (!string.IsNullOrWhiteSpace(this.SourceVib) || !string.IsNullOrWhiteSpace(this.TargetVib))
                    {
                        if (this.Subjects != null && this.Subjects.Count > 0)
                        {
                            return this.Subjects.TrueForAll(x => x.IsValid);
                        }
                        return true;
                    }
                }   

                return false;
            }
        }
    }
}
