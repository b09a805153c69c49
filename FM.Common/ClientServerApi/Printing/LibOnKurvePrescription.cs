/*
 * One prescription row on the chart print: name, Dssn, pause and admission-approval flags, use
 * text, date and doctor signature.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class LibOnKurvePrescription
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Dssn { get; set; }

        [DataMember]
        public bool IsPaused { get; set; }

        [DataMember]
        public string Use { get; set; }

        [DataMember]
        public bool IsApprovedOnAdmission { get; set; }

        /// <summary>
        /// The date is carried as preformatted text, both whole and split into day-month and year
        /// strings; this type does not derive one from another.
        /// </summary>
        [DataMember]
        public string InstitueringsDato { get; set; }

        [DataMember]
        public string InstitueringsDatoDayMonth { get; set; }

        [DataMember]
        public string InstitueringsDatoYear { get; set; }

        [DataMember]
        public string DoctorSignature { get; set; }

    }
}
