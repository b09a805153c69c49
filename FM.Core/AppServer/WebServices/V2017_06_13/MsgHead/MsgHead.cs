/*
 * Defines data-contract types for the msghead XML namespace that describe an organisation and a
 * healthcare professional attached to it. Several names repeat types from the KITH namespace, but
 * these are separate classes with their own contract namespace. Unqualified references here
 * resolve to the classes in this namespace. Organisation is the root of the graph: it holds an
 * address, identifier and telecom lists, a HealthcareProfessional with the same kinds of members,
 * and another Organisation through Organisation1. All types are property bags with no logic.
 */
namespace FM.Core.AppServer.WebServices.V2017_06_13.MsgHead
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Organisation", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Organisation
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrganisationName
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV TypeOrganisation
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address Address
        {
            get;
            set;
        }

        /// <summary>
        /// Self-referencing member, so organisations can nest to whatever depth the data supplies;
        /// code walking this chain must stop at null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organisation Organisation1
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HealthcareProfessional HealthcareProfessional
        {
            get;
            set;
        }

        /// <summary>
        /// The lists are interface-typed and stay null unless assigned or present in the data, so
        /// an empty list and a missing one are different states.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Ident> Ident
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<TeleCom> TeleCom
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Same four strings as the KITH CV but under a different contract namespace; values are stored
    /// as given.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CV", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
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
    /// Unlike the KITH URL, holds only the string V with no Uri parsing or caching, so no format
    /// check happens here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "URL", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class URL
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }

    /// <summary>
    /// TypeTelecom and TeleAddress refer to the CS and URL classes in this namespace, not the KITH
    /// ones.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TeleCom", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TeleCom
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS TypeTelecom
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL TeleAddress
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Same V and DN pair as the KITH CS, but under the msghead contract namespace, so the two are
    /// distinct types and are not interchangeable in serialized form.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CS", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CS
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }
    }

    /// <summary>
    /// Mirrors the KITH Address member for member, using this namespace's CS for the coded fields.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Address", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Address
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Type
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetAdr { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postbox { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS County
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Country
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// An identifier string and its CV; an Organisation or a HealthcareProfessional can carry
    /// several of these through their Ident lists.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Ident", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Ident
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV TypeId
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Name parts are three separate strings, left as given with no joining or trimming.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HealthcareProfessional", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class HealthcareProfessional
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS TypeHealthcareProfessional
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV RoleToPatient
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FamilyName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GivenName { get; set; }
        
        /// <summary>
        /// Non-nullable, so an absent birth date reads as default(DateTime) rather than null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateOfBirth
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Sex
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Nationality
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address Address
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Ident> Ident
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<TeleCom> TeleCom
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Keeps its value as a string, matching the KITH TS; no date parsing happens here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TS", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TS
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }
}
