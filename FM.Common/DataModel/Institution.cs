/*
 * Carries an institution's identifiers, contact details, certificate thumbprints and feature flags
 * as a serializable data contract. It also maps the identity and contact part onto the
 * message-header Organisation type. ToOrganisation builds a telecom list from the phone number and
 * e-mail address, attaches EnhId and HerId as identifiers, and assembles an address typed with the
 * code RES. Name, postal code and city are each cut to at most 30 characters. The remaining
 * properties are only stored and transferred.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class Institution
    {
        [DataMember] public Guid InstitutionId { get; set; }
        [DataMember] public string EncryptionCertificateThumbprint { get; set; }
        [DataMember] public string SigningCertificateThumbprint { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string StreetAddress { get; set; }
        [DataMember] public string PostalCode { get; set; }
        [DataMember] public string City { get; set; }
        [DataMember] public string PhoneNumber { get; set; }
        [DataMember] public string EMailAddress { get; set; }
        [DataMember] public string EnhId { get; set; }
        [DataMember] public string HerId { get; set; }
        [DataMember] public string RshId { get; set; }
        [DataMember] public bool RfEnabled { get; set; }
        [DataMember] public bool ReadStructureFromService { get; set; }
        [DataMember] public Guid OrganizationHierarchyId { get; set; }
        [DataMember] public IList<Hyperlink> Hyperlinks { get; set; }
        [DataMember] public InstitutionLogo Logo { get; set; }
        [DataMember] public KurvePrintoutVariants? KurvePrintoutVariant { get; set; }
        [DataMember] public bool IsKurvePrintModeDuplex { get; set; }
        [DataMember] public bool UseFENBENORVariantOfLibVib { get; set; }
        [DataMember] public bool UseFENBENORVariantOfLibHistorikk { get; set; }
        [DataMember] public bool IsReasonMandatoryWhenStopping { get; set; }
        [DataMember] public bool IsVibConfirmationEnabled { get; set; }
        [DataMember] public bool HasPreliminaryAdmissionVibConfirmation { get; set; }
        [DataMember] public bool HasAdmissionVibConfirmation { get; set; }
        [DataMember] public bool HasDischargeVibConfirmation { get; set; }
        [DataMember] public bool  HasOtherChangesVibConfirmation { get; set; }
        [DataMember] public string HelseIdClientId { get; set; }
        [DataMember] public string HelseIdRedirectUri { get; set; }
        [DataMember] public HelseIdClientConfiguration HelseIdClientConfiguration { get; set; }
        [DataMember] public int? PatientDischargeTimeout { get; set; }
        [DataMember] public PllAvailability PllAvailability { get; set; }

        public Organisation ToOrganisation()
        {
            // The list stays null when both the phone number and the e-mail address are null,
            // empty or whitespace, so the Organisation then gets a null TeleCom rather than an
            // empty list.
            List<TeleCom> telecom = null;
            if (!String.IsNullOrWhiteSpace(this.PhoneNumber))
            {
                telecom = new List<TeleCom>()
                {
                    new TeleCom()
                    {
                        // The number is inserted unchanged into a tel: URI; text that the Uri
                        // constructor rejects makes it throw UriFormatException out of this
                        // method.
                        TypeTelecom = (CS)CodingSystems.TeleCom.HP,
                        TeleAddress = new URL()
                        {
                            V = new Uri(String.Format("tel:{0}", this.PhoneNumber))
                        }
                    }
                };
            }

            if (!String.IsNullOrWhiteSpace(this.EMailAddress))
            {
                var tcmail = new TeleCom()
                {
                    TypeTelecom = (CS)CodingSystems.TeleCom.WP,
                    TeleAddress = new URL()
                    {
                        V = new Uri(String.Format("mailto:{0}", this.EMailAddress))
                    }
                };
                // When both values are present, the e-mail entry is appended after the phone
                // entry, so the order is phone first, then e-mail.
                if (telecom != null)
                {
                    telecom.Add(tcmail);
                }
                else
                {
                    telecom = new List<TeleCom>() { tcmail };
                }
            }
            // Name, PostalCode and City keep at most their first 30 characters; Math.Min stops
            // Substring from running past a shorter string. For example, a 42-character name
            // becomes its first 30 characters, and a null stays null through ?.. Both identifier
            // entries are always added, even when EnhId or HerId is null or empty. StreetAdr goes
            // through AddressUtils only when StreetAddress is not null.
            var org = new Organisation()
            {
                OrganisationName = this.Name?.Substring(0, Math.Min(this.Name.Length, 30)),
                Ident = new List<Ident>()
                {
                    new Ident(this.EnhId, (CV)CodingSystems.IdTypesForOrganizations.Enh),
                    new Ident(this.HerId, (CV)CodingSystems.IdTypesForOrganizations.Her)
                },
                Address = new Address()
                {
                    Type = (CS)new CodedString() { V = "RES", DN = "Besøksadresse" },
                    StreetAdr = this.StreetAddress != null ? AddressUtils.GetStreetAddress(this.StreetAddress) : null,
                    PostalCode = this.PostalCode?.Substring(0, Math.Min(this.PostalCode.Length, 30)),
                    City = this.City?.Substring(0, Math.Min(this.City.Length, 30))
                },
                TeleCom = telecom
            };
            return org;
        }
    }
}
