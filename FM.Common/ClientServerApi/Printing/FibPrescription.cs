/*
 * Print row with status, product group, usage text and treatment id. RecallDate has no
 * [DataMember], so it is never sent. PrescriptionType has no Order, so it is written before the
 * ordered members.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class FibPrescription
    {
        [DataMember(Order = 0)]
        public string Status { get; set; }

        [DataMember(Order = 1)]
        public string ProductGroupCode { get; set; }

        [DataMember(Order = 2)]
        public string ProductGroup { get; set; }

        [DataMember(Order = 3)]
        public string Bruksveiledning { get; set; }

        [DataMember(Order = 4)]
        public Guid TreatmentId { get; set; }

        public DateTime? RecallDate { get; set; }

        [DataMember]
        public string PrescriptionType { get; set; }
    }
}
