/*
 * Carries one cave warning for a medication, tied to a treatment and a cave group, with a
 * free-text note and a handled flag, as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class HandledCaveWarning
    {
        [DataMember]
        public string MedicationName { get; set; }

        [DataMember]
        public string AdditionalInfo { get; set; }

        [DataMember]
        public bool IsMarkedAsHandled { get; set; }
        
        [DataMember]
        public Guid TreatmentId { get; set; }

        [DataMember]
        public Guid CaveGroupId { get; set; }

    }
}
