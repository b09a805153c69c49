/*
 * A serializable record of one treatment's handling: treatment id, medication name, whether it is
 * active, free-text notes, a nullable handling time and who handled it.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class HandledTreatment
    {
        [DataMember]
        public Guid TreatmentId { get; set; }

        [DataMember]
        public string MedicationName { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string AdditionalInformation { get; set; }

        [DataMember]
        public DateTime? HandledTimestamp { get; set; }

        [DataMember]
        public string HandledBy { get; set; }
    }
}
