/*
 * Declares the data contracts of the 2022-05-18 epjapi namespace, rooted at ImportPasient.
 * ImportPasient bundles one Pasient, a ReseptHistorikk, a SamtykkeM96 flag, and lists of Resept,
 * CAVE, StruktutertReseptHistorikk and HelfoSoknad entries. Pasient carries MedisinskInfo with its
 * Maling list and a list of AnsvarligLege. Each CAVE can point at a LegemiddelMerkevare,
 * Virkestoff or ATC, and each HelfoSoknad can hold a Legemiddel or Naringsmiddel. References
 * written with a KITH. prefix resolve to the nested V2022_05_18.KITH namespace, not the
 * V2019_07_26 one. The types only hold data; a serializer builds and reads the whole tree.
 */
namespace FM.Core.AppServer.WebServices.V2022_05_18
{
    using System.Collections.Generic;
    using FM.Core.AppServer.WebServices.V2022_05_18.KITH;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Virkestoff",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Virkestoff
    {

        /// <summary>
        /// Both values are plain strings and are not checked against each other; either may be
        /// null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffId { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirkestoffNavn { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LegemiddelMerkevare",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class LegemiddelMerkevare
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelId { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegemiddelNavn { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ATCKode { get; set; }


        /// <summary>
        /// A product may list several Virkestoff entries. A null list is written as a nil element,
        /// distinct from an empty list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<Virkestoff> Virkestoff { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ATC",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class ATC
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ATCKode { get; set; }
    }

    /// <summary>
    /// Mixes nullable and non-nullable members. The bool? flags separate "not given" (null, written
    /// as a nil element) from false. RegisteringsDato, a plain DateTime, reads as DateTime.MinValue
    /// when its element is missing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CAVE",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class CAVE
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAVEId { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? HjelpestoffReaksjon { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GrunnlagForCAVE { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisteringsDato { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signatur { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Innaktiv { get; set; }


        /// <summary>
        /// LegemiddelMerkevare, Virkestoff and ATC are independent members. Nothing in this type
        /// requires exactly one of them to be set, so readers must handle none or several being
        /// present.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LegemiddelMerkevare LegemiddelMerkevare { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public Virkestoff Virkestoff { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public ATC ATC { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Reaksjon { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Kilde { get; set; }


        /// <summary>
        /// Unlike its KITH.-qualified neighbours, this CS is found by normal name lookup. A CS
        /// declared in this namespace would take precedence over one brought in by the using
        /// directive.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CS Alvorlighetsgrad { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Sannsynlighet { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Avkreftet { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public CAVEOppdaget Oppdaget { get; set; }
    }

    /// <summary>
    /// Every member is nullable, so any combination may arrive, including all four null. The type
    /// does not tie Dato, Alder, IkkeOppgitt and Ukjent together.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CAVEOppdaget",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class CAVEOppdaget
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? Dato { get; set; }


        /// <summary>
        /// An int? rather than a date, so a value here carries no reference point by itself.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? Alder { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? IkkeOppgitt { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Ukjent { get; set; }
    }

    /// <summary>
    /// The contract Name is set explicitly, so renaming the class would not change the contract
    /// name. The element name inside ImportPasient comes from the property that holds this list.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "StruktutertReseptHistorikk",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class StruktutertReseptHistorikk
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LibId { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReseptType { get; set; }


        /// <summary>
        /// The serializer reads and writes this as base64 text, so the property holds the decoded
        /// bytes. ReseptType is a separate free string, and nothing here checks it against the
        /// content.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Resept { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Legemiddel",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Legemiddel
    {

        /// <summary>
        /// The B64 suffix describes the XML form only. Deserialization decodes the base64 text, so
        /// these properties hold raw bytes, not base64 characters.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelMerkevareB64 { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LegemiddelblandingB64 { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Naringsmiddel",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Naringsmiddel
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV ProduktGruppe { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HelfoSoknad",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class HelfoSoknad
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerHprId { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SokerNavn { get; set; }


        /// <summary>
        /// RefHjemmel and RefKode are separate coded values, and the type does not check that they
        /// fit together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV RefHjemmel { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV RefKode { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public Legemiddel Legemiddel { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public Naringsmiddel Naringsmiddel { get; set; }


        /// <summary>
        /// Nullable dates. Null is written as a nil element and means the date was not given, and
        /// nothing checks that GyldigTil falls after DatoInnvilget.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? DatoInnvilget { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? GyldigTil { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportPasient",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class ImportPasient
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pasient Pasient { get; set; }


        /// <summary>
        /// Each list member may be null, empty or filled independently, so a reader must null-check
        /// before enumerating.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<Resept> Resept { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReseptHistorikk ReseptHistorikk { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<CAVE> CAVE { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<HelfoSoknad> HelfoSoknad { get; set; }


        /// <summary>
        /// Three states: true, false, or null when not given. Null is serialized as a nil element
        /// rather than as false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? SamtykkeM96 { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Pasient",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Pasient
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mellomnavn { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }


        /// <summary>
        /// Nullable, unlike the DateOfBirth in MsgHead, so a missing birth date stays null here
        /// instead of becoming DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? Fodseldato { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Kjonn { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Nasjonalitet { get; set; }


        /// <summary>
        /// The element name comes from the property, so these identifiers appear as Id, not Ident,
        /// even though the items are KITH.Ident values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<KITH.Ident> Id { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Address Adresse { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<KITH.TeleCom> Telekommunikasjon { get; set; }


        /// <summary>
        /// A bool?, so null marks the value as not given, kept apart from false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? Frikort { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.Utlending Utlending { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public MedisinskInfo MedisinskInfo { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<AnsvarligLege> AnsvarligLege { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MedisinskInfo",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class MedisinskInfo
    {

        /// <summary>
        /// A null MedisinskInfo and a MedisinskInfo holding a null or empty Maling list all reach
        /// the XML in different forms.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<Maling> Maling { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Maling",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class Maling
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Type { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.PQ Verdi { get; set; }


        /// <summary>
        /// A non-nullable timestamp, so a Maling read without one holds DateTime.MinValue and
        /// cannot be told apart from a real value at that instant.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Tidsstempel { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AnsvarligLege",
             Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
    public class AnsvarligLege
    {

        /// <summary>
        /// Plain strings with no format check, so an empty or null HprId is accepted as is.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprId { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fornavn { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Etternavn { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CV Spesialitet { get; set; }


        /// <summary>
        /// Spesialitet uses KITH.CV while Rolle uses KITH.CS, so the two are separate contracts and
        /// are read through different members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KITH.CS Rolle { get; set; }
    }
}
