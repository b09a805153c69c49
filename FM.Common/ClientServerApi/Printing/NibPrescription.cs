/*
 * Print row with status, product group, usage text, reimbursement flag, basis, code and
 * application date, and treatment id.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class NibPrescription
    {
        [DataMember(Order = 0)]
        public string Status { get; set; }

        [DataMember(Order = 1)]
        public string ProductGroupCode { get; set; }

        [DataMember(Order = 2)]
        public string ProductGroup { get; set; }

        [DataMember(Order = 3)]
        public string Bruksveiledning { get; set; }

        /// <summary>
        /// The flag is sent separately from the reimbursement texts; nothing in this type ties it
        /// to whether they are filled.
        /// </summary>
        [DataMember(Order = 4)]
        public bool HasReimbursement { get; set; }

        [DataMember(Order = 5)]
        public string ReimbursementBasis { get; set; }

        [DataMember(Order = 6)]
        public string ReimbursementCode { get; set; }

        [DataMember(Order = 7)]
        public string ReimbursementApplicationDate { get; set; }

        [DataMember(Order = 8)]
        public Guid TreatmentId { get; set; }

        /// <summary>
        /// Has no [DataMember], so the recall date is never serialized.
        /// </summary>
        public DateTime? RecallDate { get; set; }

        [DataMember]
        public string PrescriptionType { get; set; }
    }
}
