/*
 * Data contracts for a unit with a name, an optional coded municipality and lists of electronic
 * and physical addresses, wrapped by PloInfo, plus a separate comment record. PloUnit derives
 * display text from its stored data: a name with the municipality's V value appended, single-line
 * addresses chosen by address type, and a phone number or e-mail chosen by electronic address
 * type. The derived properties have no setters and no DataMember attribute, so they are worked out
 * on each read and are not part of the serialized contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PloInfo
    {
        [DataMember]
        public bool PloManaged { get; set; }
        [DataMember]
        public bool? WithAnotherContract { get; set; }
        [DataMember]
        public PloUnit PloUnit { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public Guid Id { get; set; }
    }

    [DataContract]
    public class PloUnit
    {
        [DataMember]
        public string HerId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public CodedString Municipality { get; set; }

        [DataMember]
        public IList<ElectronicAddress> ElectronicAddress { get; set; }

        [DataMember]
        public IList<PhysicalAddress> PhysicalAddress { get; set; }

        public PloUnit()
        {
            // The lists start empty so that the text getters can query them straight away on a
            // newly built unit.
            ElectronicAddress = new List<ElectronicAddress>();
            PhysicalAddress = new List<PhysicalAddress>();
        }
        public string ExtendedName
        {
            get
            {
                // With a municipality the result is "Name (V)", for example "X" and V "Y" give "X
                // (Y)". Without one the plain Name is returned, which may be null.
                if (Municipality != null)
                    return $"{Name} ({Municipality.V})";

                return Name;
            }
        }
        public string VisitingAddressText
        {
            get
            {
                // Addresses whose Type is null are skipped. Only the first address of the
                // Besøksadresse type is used, and none found gives FormatAddress a null.
                PhysicalAddress visitingAddress = PhysicalAddress.Where(address => address.Type != null && address.Type.V == CodingSystems.AddressType.Besøksadresse.V).FirstOrDefault();

                return FormatAddress(visitingAddress);
            }
        }
        public string PostAddressText
        {
            get
            {
                // This picks the first Postadresse entry. The local keeps the name
                // visitingAddress, but it holds whatever the type filter matched.
                PhysicalAddress visitingAddress = PhysicalAddress.Where(address => address.Type != null && address.Type.V == CodingSystems.AddressType.Postadresse.V).FirstOrDefault();

                return FormatAddress(visitingAddress);
            }
        }
        /// <summary>
        /// Joins one address into a single line. StreetAddress is used, or Postbox when
        /// StreetAddress is blank, then a comma, then postal code and city. For example, street S,
        /// code P and city C give "S, P C", and a blank street with only a postbox B and code P
        /// gives "B, P". A null address gives an empty string.
        /// </summary>
        private static string FormatAddress(PhysicalAddress visitingAddress)
        {
            string streetAddress = string.Empty;

            if (visitingAddress != null)
            {
                streetAddress = string.IsNullOrWhiteSpace(visitingAddress.StreetAddress) ? visitingAddress.Postbox : visitingAddress.StreetAddress;

                // Both parts present are joined by a space. Otherwise the non-blank one is used,
                // and City is taken when PostalCode is blank, so this can be null when both are
                // missing.
                string postalCodeAndCity = !string.IsNullOrWhiteSpace(visitingAddress.PostalCode) && !string.IsNullOrWhiteSpace(visitingAddress.City)
                                                ? string.Format("{0} {1}", visitingAddress.PostalCode, visitingAddress.City)
                                                : string.IsNullOrWhiteSpace(visitingAddress.PostalCode)
                                                    ? visitingAddress.City
                                                    : visitingAddress.PostalCode;

                // The comma is only added when both halves are non-blank. If the street half is
                // blank, the postal half is returned alone, and that can be null.
                streetAddress = !string.IsNullOrWhiteSpace(streetAddress) && !string.IsNullOrWhiteSpace(postalCodeAndCity) ? string.Format("{0}, {1}", streetAddress, postalCodeAndCity) :
                                                     string.IsNullOrWhiteSpace(streetAddress) ? postalCodeAndCity : streetAddress;
            }
            return streetAddress;
        }
        public string TelephoneText
        {
            get
            {
                // Types are tried in a fixed order: Telefonnummer, Sentralbordnummer,
                // Direktenummer, then Mobiltelefonnummer. The next type is tried only when the
                // previous lookup returned null. An entry with an empty string Address ends the
                // search, while one with a null Address does not.
                string phoneNumber = ElectronicAddress.Where(address => address.Type != null && address.Type.V == CodingSystems.ElectronicAddressType.Telefonnummer.V).Select(address => address.Address).FirstOrDefault();

                if (phoneNumber == null)
                    phoneNumber = ElectronicAddress.Where(address => address.Type != null && address.Type.V == CodingSystems.ElectronicAddressType.Sentralbordnummer.V).Select(address => address.Address).FirstOrDefault();

                if (phoneNumber == null)
                    phoneNumber = ElectronicAddress.Where(address => address.Type != null && address.Type.V == CodingSystems.ElectronicAddressType.Direktenummer.V).Select(address => address.Address).FirstOrDefault();

                if (phoneNumber == null)
                    phoneNumber = ElectronicAddress.Where(address => address.Type != null && address.Type.V == CodingSystems.ElectronicAddressType.Mobiltelefonnummer.V).Select(address => address.Address).FirstOrDefault();

                return phoneNumber;
            }
        }
        public string EmailText
        {
            get
            {
                // Returns the Address of the first Epost entry, or null when there is none.
                string emailAddress = ElectronicAddress.Where(address => address.Type != null && address.Type.V == CodingSystems.ElectronicAddressType.Epost.V).Select(address => address.Address).FirstOrDefault();

                return emailAddress;
            }
        }
    }

    [DataContract]
    public class ElectronicAddress
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public CodedString Type { get; set; }
    }

    [DataContract]
    public class PhysicalAddress
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string StreetAddress { get; set; }
        [DataMember]
        public string Postbox { get; set; }

        [DataMember]
        public string PostalCode { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public CodedString Type { get; set; }
    }

    [DataContract]
    public class DeliveryRequestComment
    {
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public bool Default { get; set; }
        [DataMember]
        public Guid Id { get; set; }
    }
}
