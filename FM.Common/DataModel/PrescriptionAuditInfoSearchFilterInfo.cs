/*
 * Serializable search criteria: an optional date range plus lists of patient ids, user ids and
 * Int16 event-type codes, with no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PrescriptionAuditInfoSearchFilterInfo
    {
        /// <summary>
        /// This is needed for serialization.
        /// </summary>
        public PrescriptionAuditInfoSearchFilterInfo()
            : base()
        { }

        /// <summary>
        /// Either date may be null, and nothing here checks that StartDate comes before EndDate.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public List<Guid> PatientIds { get; set; }

        [DataMember]
        public List<Guid> UserIds { get; set; }

        [DataMember]
        public List<Int16> EventTypes { get; set; }
    }
}
