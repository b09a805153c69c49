/*
 * Serializable form that bundles UnsignedAkEntry rows with header fields. Date, user, institution
 * and area values are held as strings, so formatting is up to whoever fills the form.
 * ShowUnitHeader is a flag for the unit header.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class UnsignedAkEntryForm
    {
        [DataMember]
        public List<UnsignedAkEntry> Entries { get; set; }

        [DataMember]
        public string CurrentDate { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string InstitutionName { get; set; }

        [DataMember]
        public string InstitutionCity { get; set; }

        [DataMember]
        public string Sone { get; set; }

        [DataMember]
        public string Delsone { get; set; }

        [DataMember]
        public string Distrikt { get; set; }

        [DataMember]
        public bool ShowUnitHeader { get; set; }
    }
}
