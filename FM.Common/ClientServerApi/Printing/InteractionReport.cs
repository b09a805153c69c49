/*
 * Carries the data for a printed interaction report: user and patient names, patient details,
 * medication names, interaction warnings and unknown-interaction warnings, and the current date as
 * text. No member has an Order, so DataContractSerializer writes them alphabetically.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel.Warnings;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class InteractionReport
    {

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string PatientName { get; set; }

        [DataMember]
        public string PatientDetails { get; set; }

        [DataMember]
        public IList<string> Medications { get; set; }

        [DataMember]
        public IList<InteractionWarning> Interactions { get; set; }

        [DataMember]
        public List<InteractionsUnknownWarning> InteractionsUnknown { get; set; }

        [DataMember]
        public string CurrentDate { get; set; }
    }
}
