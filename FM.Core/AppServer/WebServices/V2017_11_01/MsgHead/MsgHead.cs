/*
 * Defines data-contract classes for parts of the msghead message header, all bound to the same XML
 * namespace for DataContractSerializer. Organisation is the root shape and nests Ident, Address,
 * TeleCom, a child Organisation and a HealthcareProfessional. CV, CS, URL and TS are small value
 * holders reused by the larger types. No class has logic; each is plain get/set properties marked
 * as data members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01.MsgHead
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these accessors. None of the DataMember
    /// attributes set Order, so the serializer writes members in alphabetical order rather than in
    /// declaration order.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Organisation", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Organisation
    {    
        [DataMemberAttribute()]
        public string OrganisationName
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public CV TypeOrganisation
        {
            get;
            set;
        }
        
        /// <summary>
        /// A list property is null until assigned, and with the default EmitDefaultValue it is
        /// still written as a nil element rather than omitted.
        /// </summary>
        [DataMemberAttribute()]
        public IList<Ident> Ident
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public Address Address
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public IList<TeleCom> TeleCom
        {
            get;
            set;
        }
        
        /// <summary>
        /// Typed as Organisation itself, so organisations can nest to any depth, and the serialized
        /// element name is Organisation1 because no Name is given.
        /// </summary>
        [DataMemberAttribute()]
        public Organisation Organisation1
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public HealthcareProfessional HealthcareProfessional
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Carries four string members; it differs from CS only by the extra S and OT strings.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="CV", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CV
    {    
        [DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string S
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string DN
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string OT
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Wraps a single string V so that TeleCom can hold it as a nested element.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="URL", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class URL
    {    
        [DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Pairs a CS type code with a URL-wrapped address; both are references and may be null.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TeleCom
    {    
        [DataMemberAttribute()]
        public CS TypeTelecom
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public URL TeleAddress
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// A two-string holder used for typed codes such as address type, county, country, sex and
    /// nationality.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="CS", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CS
    {    
        [DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string DN
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Its Type, County and Country use CS, while the street, postal and city parts are plain
    /// strings.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Address", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Address
    {    
        [DataMemberAttribute()]
        public CS Type
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string StreetAdr
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string PostalCode
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string City
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string Postbox
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public CS County
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public CS Country
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Couples a string Id with a CV describing its type; Organisation and HealthcareProfessional
    /// each hold a list of these.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Ident", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Ident
    {    
        [DataMemberAttribute()]
        public string Id
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public CV TypeId
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Reuses Ident, Address and TeleCom, so a professional has the same identifier and contact
    /// shape as an organisation.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="HealthcareProfessional", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class HealthcareProfessional
    {    
        [DataMemberAttribute()]
        public CS TypeHealthcareProfessional
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public CV RoleToPatient
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string FamilyName
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string MiddleName
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string GivenName
        {
            get;
            set;
        }
        
        /// <summary>
        /// DateOfBirth is a non-nullable DateTime, so it is always serialized and defaults to
        /// DateTime.MinValue when never set.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime DateOfBirth
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public CS Sex
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public CS Nationality
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public IList<Ident> Ident
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public Address Address
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public IList<TeleCom> TeleCom
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds a single string V, like URL, and no other class here references it.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TS", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TS
    {    
        [DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
    }
}
