/*
 * Serializable prescriber details whose members travel under the wire names HprNr, Navn and
 * OrgNavn; deserialization fails if HprNr or Navn is absent.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PrescriberInformation
    {
        [DataMember(Name = "HprNr", IsRequired = true)]
        public string HprId { get; set; }

        [DataMember(Name = "Navn", IsRequired = true)]
        public string FullName { get; set; }

        [DataMember(Name = "OrgNavn", IsRequired = false)]
        public string OrganizationName { get; set; }
    }
    
}
