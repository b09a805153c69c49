/*
 * Defines data-contract types for the KITH XML standards so that DataContractSerializer can read
 * and write them under the namespace given in each attribute. Most types are plain property bags:
 * small value wrappers holding one or two fields, and composite records that nest them. Two types
 * carry behaviour. URL keeps its serialized string V in step with a cached System.Uri exposed as
 * VCompatible, and TN sets a default for ICA when constructed. ED and TN extend the empty abstract
 * @base.
 */
using System;

namespace FM.Core.AppServer.WebServices.V2017_06_13.KITH
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "URL", Namespace = "http://www.kith.no/xmlstds")]
    public class URL
    {
        /// <summary>
        /// Derived cache of V; it is excluded from the contract, so only the string V is written
        /// and read.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember()]
        private System.Uri vCompatible;

        /// <summary>
        /// Parsed lazily and cached until V changes; an empty or whitespace V gives null, while a
        /// non-empty V that is not a valid absolute URI makes the getter throw UriFormatException.
        /// </summary>
        public System.Uri VCompatible
        {
            get
            {
                // With nothing cached, the null-conditional yields null, so a null V matches and
                // the getter returns null without parsing. For example, after V is set to an
                // absolute URI string, the first get parses it, and a second get with V unchanged
                // returns the same instance.
                if ((vCompatible?.OriginalString != V))
                {
                    // The cache is refilled whenever V no longer matches it.
                    vCompatible = null;
                    if (!string.IsNullOrWhiteSpace(V))
                    {
                        vCompatible = new System.Uri(V);
                    }
                }
                return vCompatible;
            }
            set
            {
                // Storing the given instance and copying its OriginalString into V makes the next
                // get see a match and return this exact Uri instead of reparsing; a null value
                // clears V, which the getter then also reports as null.
                this.vCompatible = value;
                if ((value == null))
                {
                    V = null;
                }
                else
                {
                    V = value.OriginalString;
                }
            }
        }

        /// <summary>
        /// The only member of URL in the contract; after deserialization the cache is empty, so
        /// VCompatible is parsed from this value on first read.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }

    /// <summary>
    /// Groups a boolean, a coded value and a nested EEA record; when deserialized from data that
    /// omits ArbeidstakerNorge, it keeps the bool default false.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Utlending", Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class Utlending
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ArbeidstakerNorge { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Konvensjonsland
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EEA EEA
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The two DateTime members are non-nullable, so an absent value cannot be told apart from
    /// default(DateTime); the identifier and office fields are free strings with no format check.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "EEA", Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class EEA
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS EEADok
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEACardId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEAId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEATrygdekontorNavn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEATrygdekontorNr { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EEAGyldighetFra
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EEAGyldighet
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Address parts are free strings and coded CS values; nothing here checks PostalCode or any
    /// other field.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Address", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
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
    /// Pairs a coded type with a KITH URL, so the address is available both as the raw V string and
    /// as a parsed Uri through URL.VCompatible.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TeleCom", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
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
    /// Identifier string paired with a CV, which unlike CS carries the extra S and OT strings.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Ident", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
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

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BL", Namespace = "http://www.kith.no/xmlstds")]
    public class BL
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool V { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "REAL", Namespace = "http://www.kith.no/xmlstds")]
    public class REAL
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V { get; set; }
    }

    /// <summary>
    /// V is kept as a string, so no date parsing or time-zone handling happens in this type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TS", Namespace = "http://www.kith.no/xmlstds")]
    public class TS
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }

    /// <summary>
    /// The @ prefix lets the C# keyword base serve as the type name, while the contract name stays
    /// base; it has no members and cannot be instantiated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "base", Namespace = "http://www.kith.no/xmlstds")]
    public abstract class @base
    {
    }

    /// <summary>
    /// Text is an interface-typed list that stays null unless assigned, so callers must check
    /// before iterating.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ED", Namespace = "http://www.kith.no/xmlstds")]
    public class ED : @base
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EDMT MT
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<string> Text
        {
            get;
            set;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TN", Namespace = "http://www.kith.no/xmlstds")]
    public class TN : ED
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL REF
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNCOMPN COMPN
        {
            get;
            set;
        }

        /// <summary>
        /// DataContractSerializer writes byte arrays as base64 text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IC { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNICA ICA { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNNULL NULL
        {
            get;
            set;
        }

        /// <summary>
        /// Only instances built in code start with ICA set to SHA1; DataContractSerializer does not
        /// run constructors when deserializing, so data without ICA leaves the enum's default
        /// value.
        /// </summary>
        public TN()
        {
            this.ICA = TNICA.SHA1;
        }
    }

    /// <summary>
    /// Two-string coded value; CV below has the same V and DN plus S and OT.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CS", Namespace = "http://www.kith.no/xmlstds")]
    public class CS
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CV", Namespace = "http://www.kith.no/xmlstds")]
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
    /// Pairs a double with a unit string U; the unit is neither checked nor converted.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PQ", Namespace = "http://www.kith.no/xmlstds")]
    public class PQ
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U { get; set; }
    }

    /// <summary>
    /// Uses decimal rather than double, so base-ten values keep exact digits, unlike PQ and REAL.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MO", Namespace = "http://www.kith.no/xmlstds")]
    public class MO
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal V { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U { get; set; }
    }

    /// <summary>
    /// NUM and DENOM are kept as strings, so no number parsing or division happens here, and a zero
    /// or empty DENOM is not rejected.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RTO", Namespace = "http://www.kith.no/xmlstds")]
    public class RTO
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUM { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DENOM { get; set; }
    }

}
