/*
 * Extends the base template search criteria with a medication id and a MedicationType, both
 * serialized as data members.
 */
using System.Runtime.Serialization;
using VALMEBEX.Common.DataModel;

namespace FM.Common.DataModel
{
    [DataContract]
    public class LibTemplateSearchCriteria : BaseTemplateSearchCriteria
    {
        [DataMember]
        public string MedicationId { get; set; }

        [DataMember]
        public MedicationType MedicationType { get; set; }
    }
}
