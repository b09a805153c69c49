/*
 * Serializable filter for a dosett print query; only members marked DataMember are serialized, so
 * the computed IsValid is not.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class DosettPrintQueryFilter
    {
        /// <summary>
        /// Requires a StartDate that falls on a Monday; a null date or any other weekday makes the
        /// filter invalid.
        /// </summary>
        public bool IsValid => StartDate.HasValue && StartDate.Value.DayOfWeek == DayOfWeek.Monday;

        [DataMember]
        public bool DosettsOnly { get; set; }

        [DataMember]
        public bool IncludeStopped { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public string DistrictOrganizationName { get; set; }

        [DataMember]
        public string Sone { get; set; }

        [DataMember]
        public string Delsone { get; set; }
        
    }
}
