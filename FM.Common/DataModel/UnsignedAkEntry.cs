/*
 * Serializable row with a Fodselsnummer, patient name, last update and updater, plus dosing and
 * control dates. Any of the three dates may be null.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class UnsignedAkEntry
    {
        [DataMember]
        public string Fodselsnummer { get; set; }

        [DataMember]
        public string PatientName { get; set; }

        [DataMember]
        public DateTime? LastUpdated { get; set; }

        [DataMember]
        public string UpdatedBy { get; set; }

        [DataMember]
        public DateTime? DosingDate { get; set; }

        [DataMember]
        public DateTime? ControlDate { get; set; }
    }
}
