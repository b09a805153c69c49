/*
 * Serializable per-patient status that nests a LocalChanges and a KjChanges object, whose Changed
 * values are recomputed from their flags rather than transferred. RequiresAttention is stored on
 * its own, not derived from them here.
 */
using System;
using System.Runtime.Serialization;
using FM.Common.DataModel.M25.V2013_10_08;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PatientEpjStatus
    {
        [DataMember]
        public string PatientXxxId { get; set; }

        [DataMember]
        public bool PatientExists { get; set; }

        [DataMember]
        public DateTime? LastUpdate { get; set; }

        [DataMember]
        public LocalChanges LocalChanges { get; set; }

        [DataMember]
        public KjChanges KjChanges { get; set; }

        [DataMember]
        public bool RequiresAttention { get; set; }

        [DataMember]
        public string LastChangedBy { get; set; }
    }

    public class LastLocalChange
    {
        public DateTime? ChangeTime { get; set; }

        public string ChangedBy { get; set; }
    }
}
