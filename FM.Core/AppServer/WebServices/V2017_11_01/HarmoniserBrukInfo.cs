/*
 * Declares the data contracts for a patient import. ImportPasient is the root: it gathers a
 * Pasient, which holds MedisinskInfo measurements and AnsvarligLege entries, along with lists of
 * CAVE, StruktutertReseptHistorikk and HelfoSoknad records; the middle two are declared in the
 * sibling file. None of the classes holds logic. The serializer fills only the members present in
 * the message, so any absent reference or list arrives as null. All classes share one contract
 * namespace, and each member's element name is its property name, so renaming a property changes
 * what goes on the wire.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;

    /// <summary>
    /// Both arrays travel as base64 text in XML. Nothing here decodes or checks their content, so
    /// interpreting the bytes is left to whoever reads them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Legemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class Legemiddel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelMerkevareB64 { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelblandingB64 { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Naringsmiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class Naringsmiddel {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ProduktGruppe { get; set; }
    }

    /// <summary>
    /// Legemiddel and Naringsmiddel are separate optional members, and nothing here requires that
    /// one, both or neither be set.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HelfoSoknad", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class HelfoSoknad {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerHprId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerNavn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV RefHjemmel { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV RefKode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Legemiddel Legemiddel { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Naringsmiddel Naringsmiddel { get; set; }

        /// <summary>
        /// These dates are nullable, so a missing DatoInnvilget or GyldigTil stays null instead of
        /// becoming DateTime.MinValue, and callers can tell an absent date from a real one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatoInnvilget { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GyldigTil { get; set; }
    }

    /// <summary>
    /// No member sets an Order, so the serializer writes and expects these members in ordinal name
    /// order: CAVE, HelfoSoknad, Pasient, Resept, ReseptHistorikk, SamtykkeM96,
    /// StruktutertReseptHistorikk. Renaming a property therefore moves its position as well as its
    /// name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class ImportPasient {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }

        /// <summary>
        /// Each list stays null when its element is absent from the message, so readers must check
        /// for null before iterating rather than expect an empty list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Resept> Resept { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<CAVE> CAVE { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<HelfoSoknad> HelfoSoknad { get; set; }

        /// <summary>
        /// Nullable so that an omitted value can be told apart from an explicit false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SamtykkeM96 { get; set; }
    }

    /// <summary>
    /// Kjonn and Nasjonalitet are typed KITH.CS, while the other coded members in this file are
    /// KITH.CV. They are different contracts, so a value cannot be moved from one kind of member to
    /// the other without conversion.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Pasient", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class Pasient {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }

        /// <summary>
        /// Nullable, unlike Maling.Tidsstempel, so a patient without a birth date keeps null here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Fodseldato { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Kjonn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Nasjonalitet { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<KITH.Ident> Id { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Address Adresse { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<KITH.TeleCom> Telekommunikasjon { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Frikort { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Utlending Utlending { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MedisinskInfo MedisinskInfo { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<AnsvarligLege> AnsvarligLege { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MedisinskInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class MedisinskInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<Maling> Maling { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Maling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class Maling {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Type { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.PQ Verdi { get; set; }

        /// <summary>
        /// Unlike the nullable dates elsewhere in this file, this is a plain DateTime. A Maling
        /// read without it holds DateTime.MinValue, and serializing always writes a value even when
        /// none was set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel { get; set; }
    }

    /// <summary>
    /// HprId is held as plain text, so no format or existence check happens at this level.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnsvarligLege", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class AnsvarligLege {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Spesialitet { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Rolle { get; set; }
    }
}
