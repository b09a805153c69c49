/*
 * Declares data-contract classes for a message header, all under one contract namespace that
 * differs from the one used by the KITH types. Organisation sits at the top. It holds a name, a
 * type code, identifiers, an address and telecom entries, and it can nest another Organisation
 * through Organisation1 and carry a HealthcareProfessional with personal details of its own. CV,
 * CS, URL, TeleCom, Address, Ident and TS largely match same-named KITH classes in shape (this URL
 * lacks the VCompatible view). They are still separate types and cannot be used in place of the
 * KITH ones.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Core.AppServer.WebServices.V2019_04_30.MsgHead {
  [System.Runtime.Serialization.DataContract(Name="Organisation", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class Organisation  {
    
    [System.Runtime.Serialization.DataMember()]
    public string OrganisationName { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CV TypeOrganisation { get; set; }
    
    /// <summary>
    /// Null when the data holds no identifiers rather than an empty list; the same holds for
    /// TeleCom below.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public IList<Ident> Ident { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public Address Address { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public IList<TeleCom> TeleCom { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public Organisation Organisation1 { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public HealthcareProfessional HealthcareProfessional { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="CV", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class CV  {
    
    [System.Runtime.Serialization.DataMember()]
    public string V { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string S { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string DN { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string OT { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="URL", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class URL  {
    
    [System.Runtime.Serialization.DataMember()]
    public string V { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class TeleCom  {
    
    [System.Runtime.Serialization.DataMember()]
    public CS TypeTelecom { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public URL TeleAddress { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="CS", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class CS  {
    
    [System.Runtime.Serialization.DataMember()]
    public string V { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string DN { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="Address", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class Address  {
    
    [System.Runtime.Serialization.DataMember()]
    public CS Type { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string StreetAdr { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string PostalCode { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string City { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string Postbox { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CS County { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CS Country { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="Ident", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class Ident  {
    
    [System.Runtime.Serialization.DataMember()]
    public string Id { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CV TypeId { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="HealthcareProfessional", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class HealthcareProfessional  {
    
    [System.Runtime.Serialization.DataMember()]
    public CS TypeHealthcareProfessional { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CV RoleToPatient { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string FamilyName { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string MiddleName { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string GivenName { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public DateTime DateOfBirth { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CS Sex { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CS Nationality { get; set; }
    
    /// <summary>
    /// Holds this namespace's Ident entries, each pairing an Id string with a CV type code.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public IList<Ident> Ident { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public Address Address { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public IList<TeleCom> TeleCom { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="TS", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class TS  {
    
    [System.Runtime.Serialization.DataMember()]
    public string V { get; set; }
  }
}
