/*
 * Maps the address register's replies and search request for DataContractSerializer:
 * CommunicationParty with its addresses and codes, four subclasses a reply may name in its place,
 * the person and authorization details under OrganizationPerson, and the paged search with its
 * result. Every contract sits in one of two namespaces that must match the service's; otherwise
 * its elements are skipped and the members stay at their defaults.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Core.Repositories.AdressRegisterWebService
{
    // The data contracts of the address register's web service (ICommunicationPartyService) beside the ones
    // server_reference.cs and Reference.cs hold, with the members AddressregisterWebServiceImpl and
    // WcfAddressRegisterService read and write; the types the service contract only names carry no members.

    [DataContract(Namespace = "http://register.nhn.no/Common")]
    public class Period
    {
    }

    [DataContract(Namespace = "http://register.nhn.no/Common")]
    public class Code
    {
        /// <summary>
        /// Any child of a code other than CodeValue is skipped on read.
        /// </summary>
        [DataMember] public string CodeValue { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/Common")]
    public class PhysicalAddress
    {
        [DataMember] public string City { get; set; }
        [DataMember] public string Postbox { get; set; }
        /// <summary>
        /// No member is marked IsRequired, so value-type members such as PostalCode and HerId read
        /// as 0 when their element is absent.
        /// </summary>
        [DataMember] public int PostalCode { get; set; }
        [DataMember] public string StreetAddress { get; set; }
        [DataMember] public string TypeCodeValue { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/Common")]
    public class ElectronicAddress
    {
        [DataMember] public string Address { get; set; }
        [DataMember] public string TypeCodeValue { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    [KnownType(typeof(Organization))]
    [KnownType(typeof(Department))]
    [KnownType(typeof(Service))]
    [KnownType(typeof(OrganizationPerson))]
    public class CommunicationParty
    {
        /// <summary>
        /// With no Order set, members are written in alphabetical order, base class members first,
        /// and are read expecting that order, so renaming a member moves it in the sequence.
        /// </summary>
        [DataMember] public bool Active { get; set; }
        [DataMember] public string DisplayName { get; set; }
        [DataMember] public ElectronicAddress[] ElectronicAddresses { get; set; }
        [DataMember] public int HerId { get; set; }
        [DataMember] public Code Municipality { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string ParentName { get; set; }
        [DataMember] public PhysicalAddress[] PhysicalAddresses { get; set; }
        [DataMember] public CommunicationPartyType Type { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class Organization : CommunicationParty
    {
        [DataMember] public Code BusinessType { get; set; }
        [DataMember] public int OrganizationNumber { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class Department : CommunicationParty
    {
        [DataMember] public int ParentOrganizationNumber { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class Service : CommunicationParty
    {
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class OrganizationPerson : CommunicationParty
    {
        [DataMember] public int ParentOrganizationNumber { get; set; }
        [DataMember] public Person Person { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class Person
    {
        [DataMember] public string FirstName { get; set; }
        [DataMember] public HPRInformation HPRInformation { get; set; }
        [DataMember] public string LastName { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class HPRInformation
    {
        [DataMember] public Authorization[] Authorizations { get; set; }
        [DataMember] public string HPRNo { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class Authorization
    {
        [DataMember] public Speciality[] Specialities { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class Speciality
    {
        [DataMember] public Code Type { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class OrganizationPersonUpdate
    {
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class ServiceUpdate
    {
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class OrganizationUpdate
    {
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class DepartmentUpdate
    {
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class CommunicationPartySearch
    {
        /// <summary>
        /// Defaults are emitted, so Page and PageSize are sent as 0 when left unset.
        /// </summary>
        [DataMember] public int Page { get; set; }
        [DataMember] public int PageSize { get; set; }
        /// <summary>
        /// Each pair goes as a key element and a value element. An empty array sends no
        /// constraints, and a null one is written as a nil element.
        /// </summary>
        [DataMember] public KeyValuePair<string, string>[] SearchConstraints { get; set; }
    }

    [DataContract(Namespace = "http://register.nhn.no/CommunicationParty")]
    public class SearchResult
    {
        /// <summary>
        /// Results holds parties of any subclass on CommunicationParty's KnownType list.
        /// </summary>
        [DataMember] public CommunicationParty[] Results { get; set; }
        [DataMember] public int TotalResults { get; set; }
    }
}
