/*
 * Defines data contract types that the DataContractSerializer maps to XML elements, each in the
 * XML namespace named on its DataContract attribute. Most are plain property bags, and only
 * members marked DataMember are written or read. The types nest inside one another: Utlending
 * holds a CS and an EEA, TeleCom holds a CS and a URL, Ident holds a CV, and TN extends ED, which
 * extends the abstract @base. URL is the only type with logic: it keeps a parsed Uri cached beside
 * its serialized string. Virkestoff sits in a separate C# namespace with its own XML namespace.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01.KITH {
    /// <summary>
    /// URL wrapper where only the string V is serialised; the Uri form is derived from it on
    /// demand.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="URL", Namespace="http://www.kith.no/xmlstds")]
    public class URL
    {
        /// <summary>
        /// Parses V lazily and caches the result until V changes. Empty or whitespace V yields
        /// null; a malformed non-empty V makes the getter throw UriFormatException.
        /// </summary>
        public Uri VCompatible
        {
            get
            {
                // The check is ordinal string equality, so when both the cache and V are null it
                // is skipped and null is returned without parsing. A whitespace V never matches
                // the null cache, so it is re-checked on every read, but no Uri is built.
                if (vCompatible?.OriginalString != V)
                {
                    // When new Uri throws, the old cache is left in place and still differs from
                    // V, so every later read tries the parse again and throws again.
                    vCompatible = string.IsNullOrWhiteSpace(V) ? null : new Uri(V);
                }
                return vCompatible;
            }
            // Setting keeps V in step with the cached Uri; assigning null clears V.
            set
            {
                // The cache is assigned before V, and V takes the Uri's OriginalString. The
                // getter's comparison then matches straight away, so the next read does not parse
                // again.
                vCompatible = value;
                V = value?.OriginalString;
            }
        }
    
        /// <summary>
        /// Excluded from the contract so only V goes on the wire.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        private System.Uri vCompatible;
        
        /// <summary>
        /// Writing V directly, for example during deserialization, needs no extra step, because the
        /// getter notices the mismatch on its next read.
        /// </summary>
        [DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Groups a bool flag with two nested contracts. Either nested member may be null, in which
    /// case the serializer writes it as nil.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Utlending", Namespace="http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class Utlending
    {
        /// <summary>
        /// A bool has no unset state, so a sender that never assigns it still sends false.
        /// </summary>
        [DataMemberAttribute()]
        public bool ArbeidstakerNorge
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public CS Konvensjonsland
        {
            get;
            set;
        }
        
        /// <summary>
        /// The EEA member serializes with the EEA contract's own m1 namespace and member order.
        /// </summary>
        [DataMemberAttribute()]
        public EEA EEA
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds the identifiers and office details as strings, so any leading zeros or letters in them
    /// are kept exactly as received.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="EEA", Namespace="http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class EEA
    {
        [DataMemberAttribute()]
        public CS EEADok
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string EEACardId
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string EEAId
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string EEATrygdekontorNavn
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string EEATrygdekontorNr
        {
            get;
            set;
        }
        
        /// <summary>
        /// Non-nullable dates: an unset validity period serialises as DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime EEAGyldighetFra
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.DateTime EEAGyldighet
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Same shape as the message head Address but a different XML namespace, so the two types are
    /// not interchangeable on the wire.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Address", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class Address
    {
        /// <summary>
        /// Type, County and Country are CS values, while the street and postal parts are plain
        /// strings.
        /// </summary>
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class TeleCom
    {
        /// <summary>
        /// The address text travels as URL.V, so a malformed address is only detected when
        /// TeleAddress.VCompatible is read.
        /// </summary>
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Ident", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class Ident
    {
        /// <summary>
        /// Id is free text, and TypeId is a CV that says how that text should be read.
        /// </summary>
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="BL", Namespace="http://www.kith.no/xmlstds")]
    public class BL
    {
        /// <summary>
        /// Wraps a single bool in its own element in the shared xmlstds namespace.
        /// </summary>
        [DataMemberAttribute()]
        public bool V
        {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="REAL", Namespace="http://www.kith.no/xmlstds")]
    public class REAL
    {
        /// <summary>
        /// Wraps a single double in the shared xmlstds namespace.
        /// </summary>
        [DataMemberAttribute()]
        public double V
        {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TS", Namespace="http://www.kith.no/xmlstds")]
    public class TS
    {
        /// <summary>
        /// V is kept as text, so no parsing or format check happens in this type.
        /// </summary>
        [DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Abstract root of the encapsulated-data hierarchy; it has no members of its own.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="base", Namespace="http://www.kith.no/xmlstds")]
    public abstract class @base
    {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ED", Namespace="http://www.kith.no/xmlstds")]
    public class ED : @base
    {
        /// <summary>
        /// Carries MT, typed as EDMT, alongside a list of text lines.
        /// </summary>
        [DataMemberAttribute()]
        public EDMT MT
        {
            get;
            set;
        }
        
        /// <summary>
        /// The serializer writes a null list differently from an empty one, so callers should
        /// choose between null and an empty list on purpose.
        /// </summary>
        [DataMemberAttribute()]
        public IList<string> Text
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Extends the encapsulated data with a reference, an integrity check value and its algorithm.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TN", Namespace="http://www.kith.no/xmlstds")]
    public class TN : ED
    {
        /// <summary>
        /// REF reuses the URL wrapper, so it follows the same lazy parsing rules as
        /// TeleCom.TeleAddress.
        /// </summary>
        [DataMemberAttribute()]
        public URL REF
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public TNCOMPN COMPN
        {
            get;
            set;
        }
        
        /// <summary>
        /// IC is base64 text on the wire. Null and an empty array are different values.
        /// </summary>
        [DataMemberAttribute()]
        public byte[] IC
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public TNICA ICA
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public TNNULL NULL
        {
            get;
            set;
        }
        
        /// <summary>
        /// The integrity check algorithm defaults to SHA1 whenever an instance is built, so callers
        /// must overwrite it to use another.
        /// </summary>
        public TN() {
            // DataContractSerializer does not run constructors when it deserializes. An incoming
            // TN that omits ICA therefore keeps the enum's default value rather than SHA1, and
            // this default only affects objects built in code.
            this.ICA = TNICA.SHA1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="CS", Namespace="http://www.kith.no/xmlstds")]
    public class CS
    {
        /// <summary>
        /// Both members are optional strings, and neither is checked here.
        /// </summary>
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="CV", Namespace="http://www.kith.no/xmlstds")]
    public class CV
    {
        /// <summary>
        /// Four independent strings. S, DN and OT may each be null while V is set.
        /// </summary>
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="PQ", Namespace="http://www.kith.no/xmlstds")]
    public class PQ
    {
        /// <summary>
        /// V is a double, so a value such as 0.1 may not be held exactly. This differs from MO,
        /// which uses decimal.
        /// </summary>
        [DataMemberAttribute()]
        public double V
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string U
        {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="MO", Namespace="http://www.kith.no/xmlstds")]
    public class MO
    {
        /// <summary>
        /// Decimal rather than double so money amounts keep exact values.
        /// </summary>
        [DataMemberAttribute()]
        public decimal V
        {
            get;
            set;
        }
        
        /// <summary>
        /// U is text beside the amount, and nothing here checks it against V.
        /// </summary>
        [DataMemberAttribute()]
        public string U
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Ratio whose numerator and denominator are kept as text; no arithmetic is done on them here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="RTO", Namespace="http://www.kith.no/xmlstds")]
    public class RTO
    {
        /// <summary>
        /// Both parts may be null or non-numeric, and this type does not reject either.
        /// </summary>
        [DataMemberAttribute()]
        public string NUM
        {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string DENOM
        {
            get;
            set;
        }
    }
}

namespace FM.Core.AppServer.WebServices.V2018_05_03 {
    /// <summary>
    /// Active substance contract in the later API namespace, identified by id and name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Virkestoff", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")]
    public class Virkestoff {
        /// <summary>
        /// Both the id and the name are strings with no format check, and either can be null on the
        /// wire.
        /// </summary>
        [DataMemberAttribute()]
        public string VirkestoffId {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public string VirkestoffNavn {
            get;
            set;
        }
    }
}
