/*
 * Declares data contracts in the msghead namespace that describe an Organisation and a
 * HealthcareProfessional, each with identifiers, an address and telecom entries. An Organisation
 * can nest another Organisation through Organisation1 and carry a HealthcareProfessional, so one
 * value can describe a chain of units down to a person. CV, URL, TeleCom, CS, Address and Ident
 * are declared again here under the msghead contract namespace. Names declared in the enclosing
 * namespace take precedence over using directives, so each unqualified reference in this file
 * binds to these local types, not the KITH ones.
 */
namespace FM.Core.AppServer.WebServices.V2019_07_26.MsgHead
{
    using System.Collections.Generic;
    using FM.Core.AppServer.WebServices.V2019_07_26.KITH;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Organisation",
             Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Organisation
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrganisationName { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV TypeOrganisation { get; set; }


        /// <summary>
        /// The full qualification picks the same type that name lookup would already choose over
        /// KITH.Ident. The list may be null or empty, and each entry pairs an Id string with a CV
        /// TypeId.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<FM.Core.AppServer.WebServices.V2019_07_26.MsgHead.Ident> Ident { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address Address { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<TeleCom> TeleCom { get; set; }


        /// <summary>
        /// A recursive member with no depth limit in this type. The contract does not set
        /// IsReference, so an Organisation that reaches itself through Organisation1 makes
        /// serialization fail rather than loop.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisation Organisation1 { get; set; }


        /// <summary>
        /// Can be set together with Organisation1, so one level may hold both a nested unit and a
        /// person.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HealthcareProfessional HealthcareProfessional { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CV",
             Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CV
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string S { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OT { get; set; }
    }

    /// <summary>
    /// Unlike the KITH URL, this one carries only the raw string V. There is no Uri parsing, so no
    /// read of it can throw on malformed text.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "URL",
             Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class URL
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TeleCom",
             Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TeleCom
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS TypeTelecom { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL TeleAddress { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CS",
             Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CS
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Address",
             Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Address
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Type { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetAdr { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postbox { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS County { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Country { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Ident",
             Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Ident
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV TypeId { get; set; }
    }

    /// <summary>
    /// Covers a person's naming, birth, sex, nationality and contact data, mirroring the
    /// Organisation shape with Ident, Address and TeleCom.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HealthcareProfessional",
             Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class HealthcareProfessional
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS TypeHealthcareProfessional { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV RoleToPatient { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FamilyName { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GivenName { get; set; }


        /// <summary>
        /// Not nullable, so a missing date deserializes as DateTime.MinValue and an unset one is
        /// written as that value rather than omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateOfBirth { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Sex { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Nationality { get; set; }


        /// <summary>
        /// Holds zero or more identifiers, each with its own CV type, so one person can be matched
        /// under several identifier schemes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<FM.Core.AppServer.WebServices.V2019_07_26.MsgHead.Ident> Ident { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address Address { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<TeleCom> TeleCom { get; set; }
    }
}
