/*
 * Serializable data contracts for system configuration. ConfigurationData bundles parameter items
 * keyed by string, two certificate lists and a list of AKDataItem entries. ConfigurationData and
 * ConfigurationDataItem are filled only through their constructors and have private setters.
 * AKDataItem and CertificateData have public setters and parameterless forms, so they can also be
 * filled property by property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Admin
{
    [DataContract]
    public class ConfigurationData
    {
        [DataMember]
        public IDictionary<string, ConfigurationDataItem> SystemParameters{ get; private set; }
        
        [DataMember]
        public IList<CertificateData> AllCertificates { get; private set; }

        [DataMember]
        public IList<CertificateData> AllCertificatesWithPrivateKey { get; private set; }

        [DataMember]
        public IList<AKDataItem> AKDataItems { get; private set; }

        /// <summary>
        /// Stores the caller's collections by reference with no null checks, so later changes to
        /// those collections show through this object.
        /// </summary>
        public ConfigurationData( IDictionary<string, ConfigurationDataItem> systemParameters, 
            IList<CertificateData> allCertificates, IList<CertificateData> allCertificatesWithPrivateKey, 
            IList<AKDataItem> aKDataItems)
        {
            SystemParameters = systemParameters;
            AllCertificates = allCertificates;
            AllCertificatesWithPrivateKey = allCertificatesWithPrivateKey;
            AKDataItems = aKDataItems;
        }

        /// <summary>
        /// Certificate-only form that leaves SystemParameters and AKDataItems null, so readers of
        /// an object built this way must handle null for both.
        /// </summary>
        public ConfigurationData(IList<CertificateData> allCertificates, IList<CertificateData> allCertificatesWithPrivateKey)
        {
            AllCertificates = allCertificates;
            AllCertificatesWithPrivateKey = allCertificatesWithPrivateKey;
        }
    }

    [DataContract]
    public class ConfigurationDataItem
    {
        [DataMember]
        public string Id { get; private set; }

        [DataMember]
        public string Value { get; private set; }

        [DataMember]
        public ConfigurationDataItemGroup InView { get; private set; }

        public ConfigurationDataItem(string id, string value, ConfigurationDataItemGroup inView)
        {
            Id = id;
            Value = value;
            InView = inView;
        }
    }

    [DataContract]
    public class AKDataItem
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public AKElementType Type { get; set; }
    }

    [DataContract]
    public class CertificateData
    {
        /// <summary>
        /// Name is the first parameter but is assigned late; the order of assignment has no effect.
        /// This form always sets ExpirationDate from a non-nullable DateTime, so a null date comes
        /// only from the parameterless form or the setter.
        /// </summary>
        public CertificateData(string name, string thumbprint, string issuedTo, string issuedBy, DateTime expirationDate, string intendedPurpose, bool isValid)
        {
            Thumbprint = thumbprint;
            IssuedTo = issuedTo;
            IssuedBy = issuedBy;
            ExpirationDate = expirationDate;
            IntendedPurpose = intendedPurpose;
            Name = name;
            IsValid = isValid;
        }

        /// <summary>
        /// Leaves every string null, ExpirationDate null and IsValid false until the properties are
        /// set.
        /// </summary>
        public CertificateData()
        {
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Thumbprint { get; set; }

        [DataMember]
        public string IssuedTo { get; set; }

        [DataMember]
        public string IssuedBy { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public string IntendedPurpose { get; set; }

        [DataMember]
        public bool IsValid { get; set; }
    }
}
