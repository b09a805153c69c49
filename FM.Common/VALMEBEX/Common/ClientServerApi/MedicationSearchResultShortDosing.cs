using System.Runtime.Serialization;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;

namespace VALMEBEX.Common.ClientServerApi
{
    /// <summary>
    ///   Search result object holding a short dosing suggestion.
    /// </summary>
    [DataContract]
    public class MedicationSearchResultShortDosing
    {
        /// <summary>
        ///   The short dosing.
        /// </summary>
        [DataMember]
        public CodedValue ShortDose { get; set; }

        /// <summary>
        ///   The dose unit.
        /// </summary>
        [DataMember]
        public CodedValue DoseUnit { get; set; }
    }
}
