/*
 * Base payload for a printed prescription: prescriber, patient, signature, place and date, items
 * and their names, and the prescription text. The four [KnownType] attributes let those subclasses
 * be deserialized wherever a ReseptReport is declared, as in ReseptPrintQueue.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    [KnownType(typeof(BlaReseptPlainReport))]
    [KnownType(typeof(BlaReseptPrePrintedReport))]
    [KnownType(typeof(HvitReseptPlainReport))]
    [KnownType(typeof(HvitReseptPrePrintedReport))]
    public class ReseptReport
    {
        [DataMember]
        public IList<VibItem> VibItems { get; set; }

        [DataMember]
        public IList<string> VibItemNames { get; set; }

        [DataMember]
        public string DoctorName { get; set; }

        [DataMember]
        public string PrescriberRole { get; set; }

        [DataMember]
        public string DoctorHprId { get; set; }

        [DataMember]
        public string PlaceAndDate { get; set; }

        [DataMember]
        public string Signature { get; set; }

        [DataMember]
        public string PatientName { get; set; }

        [DataMember]
        public string PatientDetails { get; set; }

        /// <summary>
        /// A single preformatted string, separate from the VibItems and VibItemNames lists.
        /// </summary>
        [DataMember]
        public string Prescriptions { get; set; }

        [DataMember]
        public string FaxReseptHeader { get; set; }
    }
}
