/*
 * Flags for one imported item, keyed by Dssn, telling whether it is inactive in Fest or missing
 * from it.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    public class ImportItemInactiveOrInexistentInFest
    {
        [DataMember]
        public bool InactiveInFest { get; set; }
        [DataMember]
        public bool NotInFest { get; set; }

        [DataMember]
        public String Dssn { get; set; }
    }
}
