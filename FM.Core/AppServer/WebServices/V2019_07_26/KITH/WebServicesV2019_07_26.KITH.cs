/*
 * Declares data contracts that a DataContract serializer maps to and from XML in several kith.no
 * contract namespaces. Utlending, EEA, Address, TeleCom and Ident are built from small value
 * holders defined here, such as CS, CV and URL. ED and TN extend the abstract @base contract. Only
 * URL and TN contain any code; every other type just holds values. No DataMember sets Name or
 * Order, so each element takes its property's name and members are written in alphabetical order,
 * with derived members after base members. Renaming a property therefore changes the XML.
 */
namespace FM.Core.AppServer.WebServices.V2019_07_26.KITH
{
    using System.Collections.Generic;


    /// <summary>
    /// Debugger stepping passes over this class's accessors; every class in these files carries the
    /// same attribute.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "URL",
             Namespace = "http://www.kith.no/xmlstds")]
    public class URL
    {
        /// <summary>
        /// Cache behind VCompatible. It is not serialized, so only V travels on the wire. After
        /// deserialization this field starts out null, and the getter rebuilds it from V on first
        /// read.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        private System.Uri vCompatible;
        /// <summary>
        /// The getter parses V on first use and keeps the result until V changes. new Uri(string) throws
        /// UriFormatException for text that is not an absolute URI, so reading this can throw even
        /// though V deserialized without error. A null or whitespace V gives null.
        /// </summary>
        public System.Uri VCompatible { get { if (this.vCompatible == null || this.vCompatible.OriginalString != this.V) this.vCompatible = string.IsNullOrWhiteSpace(this.V) ? null : new System.Uri(this.V); return this.vCompatible; } set { this.vCompatible = value; this.V = value?.OriginalString; } }

        /// <summary>
        /// V is the only serialized member of URL. Setting VCompatible writes the Uri's
        /// OriginalString here, or null for a null Uri, so V and the cache stay in step.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }

    /// <summary>
    /// Members of this contract are elements in its own eresept namespace. The CS and EEA values
    /// nested in them write their children in their own contracts' namespaces; for example,
    /// Konvensjonsland's V and DN children fall under the xmlstds namespace of CS.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Utlending",
             Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class Utlending
    {
        /// <summary>
        /// This bool is not nullable, so a missing element reads as false and false is always
        /// written out. An absent value and false therefore cannot be told apart.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ArbeidstakerNorge { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Konvensjonsland { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public EEA EEA { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "EEA",
             Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
    public class EEA
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS EEADok { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEACardId { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEAId { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEATrygdekontorNavn { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EEATrygdekontorNr { get; set; }


        /// <summary>
        /// DateTime is not nullable here. An instance deserialized without these elements holds
        /// DateTime.MinValue, and serializing an unset value writes that minimum date rather than
        /// leaving the element out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EEAGyldighetFra { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EEAGyldighet { get; set; }
    }

    /// <summary>
    /// Has the same shape as the MsgHead Address but a different contract namespace, so the two are
    /// distinct contracts and cannot stand in for each other in the XML.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Address",
             Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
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
    [System.Runtime.Serialization.DataContractAttribute(Name = "TeleCom",
             Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
    public class TeleCom
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS TypeTelecom { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL TeleAddress { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Ident",
             Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
    public class Ident
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CV TypeId { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BL",
             Namespace = "http://www.kith.no/xmlstds")]
    public class BL
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool V { get; set; }
    }

    /// <summary>
    /// V is a double, so a decimal fraction such as 0.1 may not round-trip exactly; MO uses decimal
    /// for its amount instead.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "REAL",
             Namespace = "http://www.kith.no/xmlstds")]
    public class REAL
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TS",
             Namespace = "http://www.kith.no/xmlstds")]
    public class TS
    {
        /// <summary>
        /// Held as raw text. Nothing here parses a date, so whatever format the XML carries passes
        /// through unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }

    /// <summary>
    /// Abstract and without members, so it adds no elements of its own. It gives ED and TN a shared
    /// contract base, and the serializer can never create an instance of it directly.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "base",
             Namespace = "http://www.kith.no/xmlstds")]
    public abstract class @base
    {
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ED",
             Namespace = "http://www.kith.no/xmlstds")]
    public class ED : FM.Core.AppServer.WebServices.V2019_07_26.KITH.@base
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EDMT MT { get; set; }


        /// <summary>
        /// A null list is written as a nil element rather than an empty one; otherwise the list
        /// becomes one child element per string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<string> Text { get; set; }
    }

    /// <summary>
    /// TN's members appear after ED's MT and Text in the XML, because a derived contract's members
    /// follow those of its base.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TN",
             Namespace = "http://www.kith.no/xmlstds")]
    public class TN : ED
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL REF { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNCOMPN COMPN { get; set; }


        /// <summary>
        /// Written as base64 text in the XML, while the property itself holds the raw bytes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IC { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNICA ICA { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNNULL NULL { get; set; }

        /// <summary>
        /// The ICA default applies only to objects created with new. DataContractSerializer builds
        /// instances without running constructors, so a deserialized TN with no ICA element keeps
        /// the enum's default value rather than this assignment.
        /// </summary>
        public TN()
        {
            this.ICA = TNICA.SHA1;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CS",
             Namespace = "http://www.kith.no/xmlstds")]
    public class CS
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CV",
             Namespace = "http://www.kith.no/xmlstds")]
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

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PQ",
             Namespace = "http://www.kith.no/xmlstds")]
    public class PQ
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MO",
             Namespace = "http://www.kith.no/xmlstds")]
    public class MO
    {
        /// <summary>
        /// V is decimal, so an amount such as 0.1 keeps its exact decimal digits, unlike the double
        /// in PQ.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal V { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RTO",
             Namespace = "http://www.kith.no/xmlstds")]
    public class RTO
    {
        /// <summary>
        /// NUM and DENOM are kept as strings, so nothing is parsed or divided here. A zero or
        /// non-numeric denominator passes through unchecked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUM { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DENOM { get; set; }
    }
}
