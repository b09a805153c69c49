/*
 * Defines the two WCF data contracts carried by the consent operations: a patient's consent record
 * and the code entry naming who gave it. PatientConsentInfo has public setters for every member.
 * ConsentGivenBy is filled only through its constructor, since its setters are private.
 * DataContractSerializer still writes those private setters when it deserializes.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class PatientConsentInfo
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid InstitutionId { get; set; }

        /// <summary>
        /// Both outcomes travel in this one flag, true when consent is given and false when it is
        /// refused.
        /// </summary>
        [DataMember]
        public bool IsConsentGiven { get; set; }

        [DataMember]
        public ConsentGivenBy GivenBy { get; set; }

        /// <summary>
        /// Date for expiration.
        /// </summary>
        [DataMember]
        public DateTime? ExpireDate { get; set; }

        [DataMember]
        public DateTime? DateRegistered { get; set; }

        [DataMember]
        public Guid RegisteredBy { get; set; }
    }

    /// <summary>
    /// Instances are read-only to callers, so a different code or description means building a new
    /// object.
    /// </summary>
    [DataContract]
    public class ConsentGivenBy
    {
        [DataMember]
        public int Code { get; private set; }

        [DataMember]
        public string Description { get; private set; }

        [DataMember]
        public bool IsDefault { get; private set; }

        public ConsentGivenBy(int code, string description, bool isDefault)
        {
            Code = code;
            Description = description;
            IsDefault = isDefault;
        }
    }
}
