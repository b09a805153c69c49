using System;
using System.Runtime.Serialization;
using FM.Common.DataModel.Felleskomponent.V1;

namespace FM.Common.DataModel
{
    /// <summary>
    /// With DataContract serialization only the members marked DataMember are written and read, so
    /// unmarked properties such as Id and HerIdent never cross the contract.
    /// </summary>
    [DataContract]
    public class MultiDoseDoctor
    {
        /// <summary>
        /// Id has no DataMember, so a deserialized doctor carries only its default value here.
        /// </summary>
        public Guid Id { get; set; }
        [DataMember]
        public string Hpr { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string OrganizationName { get; set; }
        /// <summary>
        /// HerIdent is computed on every read from the current HerId, paired with the Her identity
        /// coding system, so it always follows later changes to HerId.
        /// </summary>
        public Ident HerIdent => new Ident(HerId, (Stds.CV)CodingSystems.Identity.Her);
        [DataMember]
        public string HerId { get; set; }
        [DataMember]
        public DateTime? ActiveUntil { get; set; }
        [DataMember]
        public DateTime? ActiveFrom { get; set; }
        [DataMember]
        public string Telephone { get; set; }
        [DataMember]
        public CodedString TelephoneType { get; set; }
        [DataMember]
        public User LocalUser { get; set; }
        [DataMember]
        public DateTime? LastM251Timestamp { get; set; }
        [DataMember]
        public DateTime? LastM921Time { get; set; }

    }

    [DataContract]
    public class MultiDosePharmacy
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public PhysicalAddress Address { get; set; }
        [DataMember]
        public string Konsesjonsnr { get; set; }
        [DataMember]
        public DateTime? ActiveUntil { get; set; }
        [DataMember]
        public string Telephone { get; set; }
        [DataMember]
        public CodedString TelephoneType { get; set; }
    }

    [DataContract]
    public class PatientM25GeneralComment
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public DateTime Created { get; set; }
        [DataMember]
        public DateTime? SeenAt { get; set; }
        [DataMember]
        public Guid? SeenBy { get; set; }
        /// <summary>
        /// Seen is kept apart from SeenAt and SeenBy, and setting one of them does not update the
        /// others.
        /// </summary>
        [DataMember]
        public bool Seen { get; set; }
        [DataMember]
        public bool Outgoing { get; set; }
        [DataMember]
        public DateTime? SentAt { get; set; }
        /// <summary>
        /// Nullable, so there is a third state, null, for when the flag was never set, besides true
        /// and false.
        /// </summary>
        [DataMember]
        public bool? IsPllMessage { get; set; }
    }
}
