/*
 * Defines data-contract classes for message structures, each marked for the DataContract
 * serializer under a fixed contract name and namespace so that serialized members line up with the
 * schema element names. Most are plain property bags. Small wrappers such as CS, CV, PQ, MO, REAL,
 * BL, TS and URL carry a V value, some with extra string members such as U or DN, and larger types
 * such as Utlending, EEA, Address, TeleCom and Ident are built from them. Only two classes hold
 * logic: URL lazily builds a Uri from V, and TN gives ICA a default in its constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Core.AppServer.WebServices.V2019_04_30.KITH {
  [System.Runtime.Serialization.DataContract(Name="URL", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class URL  {
    /// <summary>
    /// Cache for VCompatible; it can fall out of step when V is assigned directly, which the getter
    /// checks for before returning it.
    /// </summary>
    [System.Runtime.Serialization.IgnoreDataMember()]
    private Uri vCompatible;
    public Uri VCompatible
    {
      get
      {
        // Comparing against OriginalString means any textual change to V rebuilds the cache, even
        // one that parses to an equal Uri. When V and the cache are both null the check passes
        // with no work. A whitespace-only V yields null, and since null never equals a non-null V,
        // every later read repeats the check. new Uri(V) throws UriFormatException for text it
        // cannot parse as an absolute URI, so a bad V surfaces on read, not on assignment.
        if (this.vCompatible?.OriginalString != V)
        {
          // The cache is refilled whenever V no longer matches it.
          this.vCompatible = string.IsNullOrWhiteSpace(V) ? null : new Uri(V);
        }
        return vCompatible;
      }
      set
      {
        this.vCompatible = value;
        // The setter keeps V in step by writing the Uri's OriginalString. Assigning null clears
        // V as well.
        this.V = value == null ? null : value.OriginalString;
      }
    }
    
    /// <summary>
    /// Setting this directly leaves the cached Uri stale until the next VCompatible read, which
    /// rebuilds it.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public string V { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="Utlending", Namespace="http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class Utlending  {
    
    [System.Runtime.Serialization.DataMember()]
    public bool ArbeidstakerNorge { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CS Konvensjonsland { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public EEA EEA { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="EEA", Namespace="http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class EEA  {
    
    [System.Runtime.Serialization.DataMember()]
    public CS EEADok { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string EEACardId { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string EEAId { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string EEATrygdekontorNavn { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string EEATrygdekontorNr { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public DateTime EEAGyldighetFra { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public DateTime EEAGyldighet { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="Address", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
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
  
  [System.Runtime.Serialization.DataContract(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class TeleCom  {
    
    [System.Runtime.Serialization.DataMember()]
    public CS TypeTelecom { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public URL TeleAddress { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="Ident", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class Ident  {
    
    [System.Runtime.Serialization.DataMember()]
    public string Id { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public CV TypeId { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="BL", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class BL  {
    
    /// <summary>
    /// V is a non-nullable bool and reads as false when unset.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public bool V { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="REAL", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class REAL  {
    
    [System.Runtime.Serialization.DataMember()]
    public double V { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="TS", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class TS  {
    
    /// <summary>
    /// V is kept as a raw string; nothing here parses or checks its format.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public string V { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="base", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public abstract class @base  {
  }
  
  [System.Runtime.Serialization.DataContract(Name="ED", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class ED : @base {
    
    [System.Runtime.Serialization.DataMember()]
    public EDMT MT { get; set; }
    
    /// <summary>
    /// Stays null unless it is set in code or supplied by the serialized data, so readers should
    /// null-check it.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public IList<string> Text { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="TN", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class TN : ED {
    
    [System.Runtime.Serialization.DataMember()]
    public URL REF { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public TNCOMPN COMPN { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public byte[] IC { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public TNICA ICA { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public TNNULL NULL { get; set; }
    /// <summary>
    /// Sets ICA to TNICA.SHA1 for objects built in code. DataContractSerializer does not run
    /// constructors when deserializing, so a deserialized TN keeps the ICA the data supplies, or
    /// the enum's default value when it is absent.
    /// </summary>
    public TN()
    {
      this.ICA = TNICA.SHA1;
    }
  }
  
  [System.Runtime.Serialization.DataContract(Name="CS", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class CS  {
    
    [System.Runtime.Serialization.DataMember()]
    public string V { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string DN { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="CV", Namespace="http://www.kith.no/xmlstds")]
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
  
  [System.Runtime.Serialization.DataContract(Name="PQ", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class PQ  {
    
    [System.Runtime.Serialization.DataMember()]
    public double V { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string U { get; set; }
  }
  
  [System.Runtime.Serialization.DataContract(Name="MO", Namespace="http://www.kith.no/xmlstds")]
  [System.Diagnostics.DebuggerStepThrough()]//avoid debugger to break into properties
  public class MO  {
    
    [System.Runtime.Serialization.DataMember()]
    public decimal V { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public string U { get; set; }
  }
}
