/*
 * Serializable outcome of merging two patient records: a success flag, message text, the primary
 * and secondary patients and the responsible doctor, all fixed at construction.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PatientMergeResultInfo
    {
        public PatientMergeResultInfo(PatientItem primary, PatientItem secondary, User doctor, bool success, string info)
        {
            Success = success;
            Info = info;
            Primary = primary;
            Secondary = secondary;
            ResponsibleDoctor = doctor;
        }

        [DataMember]
        public bool Success { get; private set; }
        [DataMember]
        public string Info { get; private set; }
        [DataMember]
        public PatientItem Primary { get; private set; }
        [DataMember]
        public PatientItem Secondary { get; private set; }
        [DataMember]
        public User ResponsibleDoctor { get; private set; }
    }
}
