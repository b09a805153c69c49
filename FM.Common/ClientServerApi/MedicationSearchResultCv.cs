/*
 * Serializable holder for four strings, V, Dn, Ot and S, each exposed as a data member with a
 * public getter and setter.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class MedicationSearchResultCv
    {
        [DataMember]
        public string V { get; set; }

        [DataMember]
        public string Dn { get; set; }

        [DataMember]
        public string Ot { get; set; }

        [DataMember]
        public string S { get; set; }
    }
}
