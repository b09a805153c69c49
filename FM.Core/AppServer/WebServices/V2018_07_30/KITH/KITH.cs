/*
 * Declares small data contracts that other contracts nest. BL, REAL, TS and URL each hold a single
 * V; CS and CV pair V with further strings; PQ and MO pair a number V with a string U. Address,
 * TeleCom, Ident, Utlending and EEA are built from these. The only logic is URL's lazily parsed
 * VCompatible view over its serialized V and the default that TN's constructor sets. ED derives
 * from the empty abstract @base and TN derives from ED, so serialized TN data lists ED's members
 * before its own.
 */
namespace FM.Core.AppServer.WebServices.V2018_07_30.KITH {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Only V is a data member. VCompatible has no DataMember attribute and its backing field is
    /// marked ignored, so the Uri never appears in the serialized form and is rebuilt from V when
    /// it is read after deserialization.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="URL", Namespace="http://www.kith.no/xmlstds")]
    public class URL {
        
        /// <summary>
        /// Cache for VCompatible. Whenever V is assigned directly, this cache can be stale, and the
        /// getter detects that by comparing the cached OriginalString with V.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        private System.Uri vCompatible;
        
        /// <summary>
        /// Reading parses V lazily and keeps the result until V changes; writing replaces both the
        /// cache and V, so the two agree after a set.
        /// </summary>
        public System.Uri VCompatible {
            get {
                // The getter reparses whenever the cached Uri's OriginalString differs from V.
                // When both are null the test is false, and null is returned without any work. A
                // whitespace-only V maps to null, and a null cache never matches a non-null V, so
                // that check and its null result repeat on every read.
                if ((this.vCompatible?.OriginalString != this.V)) {
                    // The Uri string constructor throws UriFormatException for text it cannot
                    // parse. The throw happens before the assignment, so the previous cached value
                    // stays in place.
                    this.vCompatible = string.IsNullOrWhiteSpace(this.V) ? null : new System.Uri(this.V);
                }
                return this.vCompatible;
            }
            // Assigning null clears both the cache and V.
            set {
                this.vCompatible = value;
                // Storing OriginalString keeps V exactly equal to what the getter compares
                // against, so the next read reuses this instance instead of parsing again.
                this.V = value?.OriginalString;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V {
            get;
            set;
        }
    }
    
    /// <summary>
    /// ArbeidstakerNorge is a plain bool, so an absent value and false read the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Utlending", Namespace="http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class Utlending {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ArbeidstakerNorge {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Konvensjonsland {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EEA EEA {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Both validity dates are non-nullable, so an EEA read without them holds DateTime.MinValue,
    /// and serializing always writes both.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EEA", Namespace="http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class EEA {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS EEADok {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEACardId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEAId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEATrygdekontorNavn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEATrygdekontorNr {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EEAGyldighetFra {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EEAGyldighet {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Address", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class Address {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Type {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetAdr {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postbox {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS County {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Country {
            get;
            set;
        }
    }
    
    /// <summary>
    /// TeleAddress uses the URL contract above, so readers get its parsed VCompatible view as well
    /// as the raw V.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class TeleCom {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS TypeTelecom {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL TeleAddress {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ident", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class Ident {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV TypeId {
            get;
            set;
        }
    }
    
    /// <summary>
    /// V is non-nullable, so a BL read without it holds false.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BL", Namespace="http://www.kith.no/xmlstds")]
    public class BL {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool V {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="REAL", Namespace="http://www.kith.no/xmlstds")]
    public class REAL {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V {
            get;
            set;
        }
    }
    
    /// <summary>
    /// V is held as unparsed text, and nothing here checks its format.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TS", Namespace="http://www.kith.no/xmlstds")]
    public class TS {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Declares no members; in this file it serves only as the shared base of ED, and through ED of
    /// TN.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="base", Namespace="http://www.kith.no/xmlstds")]
    public abstract class @base {
    }
    
    /// <summary>
    /// Text is a list that stays null when it is absent from the message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ED", Namespace="http://www.kith.no/xmlstds")]
    public class ED : @base {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EDMT MT {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> Text {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Serialized output lists ED's MT and Text first, then TN's own members in ordinal name order:
    /// COMPN, IC, ICA, NULL, REF.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TN", Namespace="http://www.kith.no/xmlstds")]
    public class TN : ED {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL REF {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNCOMPN COMPN {
            get;
            set;
        }
        
        /// <summary>
        /// Raw bytes, written as base64 text in XML.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IC {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNICA ICA {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNNULL NULL {
            get;
            set;
        }

        /// <summary>
        /// The serializer does not run constructors when it reads a TN. ICA is therefore SHA1 only
        /// for instances built in code, and a deserialized TN holds whatever the message carried,
        /// or its type's default value if ICA was absent.
        /// </summary>
        public TN() {
            ICA = TNICA.SHA1;
        }
    }
    
    /// <summary>
    /// With no Order set, members are written in ordinal name order, DN before V.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CS", Namespace="http://www.kith.no/xmlstds")]
    public class CS {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN {
            get;
            set;
        }
    }
    
    /// <summary>
    /// With no Order set, members are written DN, OT, S, V. CS above has only V and DN.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CV", Namespace="http://www.kith.no/xmlstds")]
    public class CV {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string S {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OT {
            get;
            set;
        }
    }
    
    
    /// <summary>
    /// V is a double and U a free string. No unit check happens here, and a PQ read without V holds
    /// 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PQ", Namespace="http://www.kith.no/xmlstds")]
    public class PQ {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Unlike PQ, V is a decimal, so values keep exact decimal digits instead of binary
    /// floating-point approximations.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MO", Namespace="http://www.kith.no/xmlstds")]
    public class MO {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal V {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U {
            get;
            set;
        }
    }
    
    /// <summary>
    /// NUM and DENOM are strings, not numbers, so no arithmetic and no zero-denominator check
    /// happen here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RTO", Namespace="http://www.kith.no/xmlstds")]
    public class RTO {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUM {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DENOM {
            get;
            set;
        }
    }
}
