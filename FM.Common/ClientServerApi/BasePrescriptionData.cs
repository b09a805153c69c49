using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Abstract base for prescription contracts; the KnownType attributes let the serializer carry
    /// the two listed subclasses through members typed as this base. Each value here is only the
    /// initial value and may be overwritten by the user.
    /// </summary>
    [DataContract]
    [KnownType(typeof(MedicationPrescriptionData))]
    [KnownType(typeof(HandelsvarePrescriptionData))]
    public abstract class BasePrescriptionData
    {
        [DataMember]
        public PrescriptionProperties PrescriptionProperties { get; set; }

        [DataMember]
        public CodedString PrescriptionType { get; set; }

        [DataMember]
        public CsGenderEnum? PatientGender { get; set; }

        /// <summary>
        /// Length of validity as a duration; it is not tied to a start date here.
        /// </summary>
        [DataMember]
        public TimeSpan ValidDuration { get; set; }

        [DataMember]
        public CodedValue Refusionshjemmel { get; set; }

        [DataMember]
        public bool PrescribeInNameOfDoctor { get; set; }
        
        /// <summary>
        /// Kept as raw XML elements, so the serializer passes their content through unchanged.
        /// </summary>
        [DataMember]
        public XElement InstituertHelseperson { get; set; }
        
        [DataMember]
        public XElement InstituertOrganisasjon { get; set; }
        
        [DataMember]
        public double? NumberOfPackages { get; set; }

        [DataMember]
        public string Note { get; set; }

        [DataMember]
        public DateTime? DischargeDate { get; set; }

        [DataMember]
        public DateTime? FirstDeliveryDate { get; set; }

        /// When non-null, the response should be sent electronically directly to this prescriber. This is used for
        /// forwarding prescriptions to other doctors, when using the 'Send via helseNorge'.
        ///
        /// NB: as with other properties on this data contract, this is only the initial value of the PrescriptionProperties.Prescriber
        /// which may be overwritten by the user. 
        [DataMember]
        public Prescriber Prescriber { get; set; }

        /// <summary>
        /// Null when there is no application id to pass on.
        /// </summary>
        [DataMember]
        public Guid? HelfoApplicationId { get; set; }
    }
}
