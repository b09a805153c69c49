/*
 * Defines the XML data contracts for one dated version of a web-service API. They are plain
 * classes whose [DataMember] properties DataContractSerializer reads and writes, all in one shared
 * contract namespace. ImportPasientInfo is the outer import payload: its ImportPasient entries
 * hold a Pasient, Resept and CAVE lists, history byte blobs and HelfoSoknad records, which in turn
 * use the smaller classes here and KITH code types. LesCave derives from typeForesporsel and so
 * also carries a LoginInfo. No member sets Order, so the serializer writes each class's members in
 * alphabetical order rather than declaration order, with base-class members first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_07_30 {

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these accessors. The contract identity on
    /// the wire comes from the Name and Namespace values, not the C# class name, so renaming a
    /// class leaves the XML unchanged, while changing either value stops matching XML written with
    /// the old one. This holds for every class in this file.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name="Virkestoff", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Virkestoff {
        [DataMember]
        public string VirkestoffId { get; set; }

        [DataMember]
        public string VirkestoffNavn { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="LegemiddelMerkevare", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class LegemiddelMerkevare {
        [DataMember]
        public string LegemiddelId { get; set; }

        [DataMember]
        public string LegemiddelNavn { get; set; }

        [DataMember]
        public KITH.CV ATCKode { get; set; }

        /// <summary>
        /// A null list and an empty list are distinct. With default DataMember settings, a null
        /// list is written as a nil element. On read, a missing element leaves the property null,
        /// because the serializer runs no constructor, so check for null before iterating.
        /// </summary>
        [DataMember]
        public IList<Virkestoff> Virkestoff { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="ATC", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class ATC {
        [DataMember]
        public KITH.CV ATCKode { get; set; }
    }

    /// <summary>
    /// A CAVE can point at a product through LegemiddelMerkevare, Virkestoff or ATC. Nothing here
    /// requires exactly one of the three to be set.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name="CAVE", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class CAVE {
        [DataMember]
        public string CAVEId { get; set; }

        /// <summary>
        /// Being bool?, this has three states, and an unset value goes out as null rather than
        /// false, so null stays distinct from false when read back.
        /// </summary>
        [DataMember]
        public bool? HjelpestoffReaksjon { get; set; }

        [DataMember]
        public string GrunnlagForCAVE { get; set; }

        /// <summary>
        /// Unlike the nullable dates elsewhere, this DateTime is always written. An unset value is
        /// sent as DateTime.MinValue, and a missing element on read also leaves DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime RegisteringsDato { get; set; }

        [DataMember]
        public string Signatur { get; set; }

        [DataMember]
        public bool? Innaktiv { get; set; }

        [DataMember]
        public LegemiddelMerkevare LegemiddelMerkevare { get; set; }

        [DataMember]
        public Virkestoff Virkestoff { get; set; }

        [DataMember]
        public ATC ATC { get; set; }

        [DataMember]
        public KITH.CV Reaksjon { get; set; }

        [DataMember]
        public KITH.CV Kilde { get; set; }

        [DataMember]
        public KITH.CS Alvorlighetsgrad { get; set; }

        [DataMember]
        public KITH.CV Sannsynlighet { get; set; }

        [DataMember]
        public bool? Avkreftet { get; set; }

        [DataMember]
        public CAVEOppdaget Oppdaget { get; set; }
    }

    /// <summary>
    /// All four members are nullable, and nothing here enforces that exactly one is filled or that
    /// IkkeOppgitt and Ukjent exclude a Dato or Alder.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name="CAVEOppdaget", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class CAVEOppdaget {
        [DataMember]
        public DateTime? Dato { get; set; }

        [DataMember]
        public int? Alder { get; set; }

        [DataMember]
        public bool? IkkeOppgitt { get; set; }

        [DataMember]
        public bool? Ukjent { get; set; }
    }

    /// <summary>
    /// The contract Name uses the same spelling as the class. Changing the spelling in the
    /// attribute would change the XML element name.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name="StruktutertReseptHistorikk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class StruktutertReseptHistorikk {
        [DataMember]
        public string LibId { get; set; }

        [DataMember]
        public string ReseptType { get; set; }

        /// <summary>
        /// As a byte[], this is written by the serializer as base64 text; the property itself holds
        /// raw bytes.
        /// </summary>
        [DataMember]
        public byte[] Resept { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="Legemiddel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Legemiddel {
        /// <summary>
        /// Both members are byte[], so the serializer base64-encodes whatever bytes they hold.
        /// Nothing makes the two exclusive, so either, both or neither may be set.
        /// </summary>
        [DataMember]
        public byte[] LegemiddelMerkevareB64 { get; set; }

        [DataMember]
        public byte[] LegemiddelblandingB64 { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="Naringsmiddel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Naringsmiddel {
        [DataMember]
        public KITH.CV ProduktGruppe { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="HelfoSoknad", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class HelfoSoknad {
        [DataMember]
        public string SokerHprId { get; set; }

        [DataMember]
        public string SokerNavn { get; set; }

        [DataMember]
        public KITH.CV RefHjemmel { get; set; }

        [DataMember]
        public KITH.CV RefKode { get; set; }

        /// <summary>
        /// Legemiddel and Naringsmiddel can both be set on one HelfoSoknad; no check here picks
        /// one.
        /// </summary>
        [DataMember]
        public Legemiddel Legemiddel { get; set; }

        [DataMember]
        public Naringsmiddel Naringsmiddel { get; set; }

        [DataMember]
        public DateTime? DatoInnvilget { get; set; }

        /// <summary>
        /// GyldigTil and DatoInnvilget are independent nullables. No code here checks that one
        /// follows the other.
        /// </summary>
        [DataMember]
        public DateTime? GyldigTil { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="ImportPasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class ImportPasient {
        [DataMember]
        public Pasient Pasient { get; set; }

        [DataMember]
        public IList<Resept> Resept { get; set; }

        [DataMember]
        public ReseptHistorikk ReseptHistorikk { get; set; }

        [DataMember]
        public IList<CAVE> CAVE { get; set; }

        [DataMember]
        public IList<StruktutertReseptHistorikk> StruktutertReseptHistorikk { get; set; }

        [DataMember]
        public IList<HelfoSoknad> HelfoSoknad { get; set; }

        /// <summary>
        /// Nullable, so an unset value is sent as nil rather than false.
        /// </summary>
        [DataMember]
        public bool? SamtykkeM96 { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="Pasient", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Pasient {
        [DataMember]
        public string Etternavn { get; set; }

        [DataMember]
        public string Mellomnavn { get; set; }

        [DataMember]
        public string Fornavn { get; set; }

        [DataMember]
        public DateTime? Fodseldato { get; set; }

        [DataMember]
        public KITH.CS Kjonn { get; set; }

        [DataMember]
        public KITH.CS Nasjonalitet { get; set; }

        /// <summary>
        /// Id is a list, so a patient can carry several KITH.Ident entries; nothing here marks one
        /// as primary.
        /// </summary>
        [DataMember]
        public IList<KITH.Ident> Id { get; set; }

        [DataMember]
        public KITH.Address Adresse { get; set; }

        [DataMember]
        public IList<KITH.TeleCom> Telekommunikasjon { get; set; }

        [DataMember]
        public bool? Frikort { get; set; }

        [DataMember]
        public KITH.Utlending Utlending { get; set; }

        [DataMember]
        public MedisinskInfo MedisinskInfo { get; set; }

        /// <summary>
        /// This is a list of full AnsvarligLege records, while Resept.AnsvarligLege is a plain
        /// string. Nothing in these classes links the two.
        /// </summary>
        [DataMember]
        public IList<AnsvarligLege> AnsvarligLege { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="MedisinskInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class MedisinskInfo {
        [DataMember]
        public IList<Maling> Maling { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="Maling", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Maling {
        [DataMember]
        public KITH.CV Type { get; set; }

        [DataMember]
        public KITH.PQ Verdi { get; set; }

        /// <summary>
        /// Tidsstempel is non-nullable, so an unset value serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime Tidsstempel { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="AnsvarligLege", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class AnsvarligLege {
        [DataMember]
        public string HprId { get; set; }

        [DataMember]
        public string Fornavn { get; set; }

        [DataMember]
        public string Etternavn { get; set; }

        [DataMember]
        public KITH.CV Spesialitet { get; set; }

        [DataMember]
        public KITH.CS Rolle { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="Resept", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Resept {
        [DataMember]
        public string ReseptId { get; set; }

        [DataMember]
        public string ForskrivningsId { get; set; }

        /// <summary>
        /// ForskrivningsId and ForrigeForskrivningsId are plain strings. Any chaining between
        /// Resept records rests on matching values; no reference is kept here.
        /// </summary>
        [DataMember]
        public string ForrigeForskrivningsId { get; set; }

        [DataMember]
        public string VibStatus { get; set; }

        [DataMember]
        public ReseptDokLegemiddel ReseptDokLegemiddel { get; set; }

        [DataMember]
        public ReseptDokHandelsvare ReseptDokHandelsvare { get; set; }

        [DataMember]
        public string AnsvarligLege { get; set; }

        [DataMember]
        public string InstituertAv { get; set; }

        [DataMember]
        public DateTime? InstitueringsDato { get; set; }

        [DataMember]
        public SeponeringsInfomasjon SeponeringsInfomasjon { get; set; }

        [DataMember]
        public string RegistreringsType { get; set; }

        [DataMember]
        public KITH.CV Kortdose { get; set; }

        [DataMember]
        public DateTime? ForskrivningsDato { get; set; }

        [DataMember]
        public string Varenavn { get; set; }

        [DataMember]
        public string Styrke { get; set; }

        [DataMember]
        public string Legemiddelform { get; set; }

        /// <summary>
        /// Kladd, like the other bool? flags, serializes null distinctly from false.
        /// </summary>
        [DataMember]
        public bool? Kladd { get; set; }

        [DataMember]
        public string RegistrertAv { get; set; }

        [DataMember]
        public string SignertAv { get; set; }

        [DataMember]
        public Forskriver Forskriver { get; set; }

        [DataMember]
        public InteraksjonsInformasjon InteraksjonsInformasjon { get; set; }

        [DataMember]
        public IList<VarselSlv> VarselSlv { get; set; }

        [DataMember]
        public string LibId { get; set; }

        [DataMember]
        public string BegrunnelseReservasjonGeneriskBytte { get; set; }

        [DataMember]
        public IList<Administrering> Administrering { get; set; }

        [DataMember]
        public DateTime? GodkjenningsDato { get; set; }

        [DataMember]
        public AkInformasjon AkInformasjon { get; set; }

        /// <summary>
        /// CaveVarsel.CaveId entries are strings matched to CAVE.CAVEId by value only; these
        /// classes hold no link between them.
        /// </summary>
        [DataMember]
        public CaveVarsel CaveVarsel { get; set; }

        [DataMember]
        public string DobbeltForskrivningsvarsel { get; set; }
    }

    /// <summary>
    /// ReseptDokLegemiddel, ReseptDokHandelsvare and ReseptHistorikk each wrap one byte[] Value in
    /// its own named contract element. A null wrapper is therefore distinct from a wrapper whose
    /// Value is null or empty.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name="ReseptDokLegemiddel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class ReseptDokLegemiddel {
        [DataMember]
        public byte[] Value { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="ReseptDokHandelsvare", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class ReseptDokHandelsvare {
        [DataMember]
        public byte[] Value { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="SeponeringsInfomasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class SeponeringsInfomasjon {
        [DataMember]
        public string SeponertAv { get; set; }

        /// <summary>
        /// Both Seponering dates are non-nullable DateTime, so when unset they go out as
        /// DateTime.MinValue instead of being left empty.
        /// </summary>
        [DataMember]
        public DateTime Seponeringstidspunkt { get; set; }

        [DataMember]
        public DateTime Seponeringsdato { get; set; }

        [DataMember]
        public string Seponeringsgrunn { get; set; }

        [DataMember]
        public bool? Kladd { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="Forskriver", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Forskriver {
        [DataMember]
        public string BrukerNavn { get; set; }

        [DataMember]
        public string FullNavn { get; set; }

        [DataMember]
        public string HprId { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="InteraksjonsInformasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class InteraksjonsInformasjon {
        [DataMember]
        public KITH.CS InteraksjonsNiva { get; set; }

        [DataMember]
        public string Kommentar { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="VarselSlv", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class VarselSlv {
        [DataMember]
        public KITH.CV Type { get; set; }

        [DataMember]
        public string Overskrift { get; set; }

        [DataMember]
        public string Varseltekst { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="Administrering", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class Administrering {
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Dato is non-nullable, so a missing value reads back as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime Dato { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="AkInformasjon", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class AkInformasjon {
        [DataMember]
        public decimal? Inr { get; set; }

        [DataMember]
        public DateTime? DatoInrKontroll { get; set; }

        /// <summary>
        /// Inr is nullable, but InrMinimum and InrMaximum are plain decimals that read back as 0
        /// when absent. No check here ties the minimum to the maximum or to Inr.
        /// </summary>
        [DataMember]
        public decimal InrMinimum { get; set; }

        [DataMember]
        public decimal InrMaximum { get; set; }

        [DataMember]
        public DateTime? DatoNesteInrKontroll { get; set; }

        [DataMember]
        public string Kommentar { get; set; }

        [DataMember]
        public DateTime? DatoNesteDosekontroll { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="CaveVarsel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class CaveVarsel {
        [DataMember]
        public IList<string> CaveId { get; set; }

        [DataMember]
        public string BegrunnelseTilOverstyring { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="ReseptHistorikk", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class ReseptHistorikk {
        [DataMember]
        public byte[] Value { get; set; }
    }

    /// <summary>
    /// Top-level wrapper for an import: a list of ImportPasient, subject to the same
    /// null-versus-empty rule as the other lists.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name="ImportPasientInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class ImportPasientInfo {
        [DataMember]
        public IList<ImportPasient> ImportPasient { get; set; }
    }

    [DebuggerStepThrough]
    [DataContract(Name="LoginInfo", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class LoginInfo {
        [DataMember]
        public string BrukerNavn { get; set; }

        [DataMember]
        public string Passord { get; set; }

        [DataMember]
        public string HerId { get; set; }

        /// <summary>
        /// Every member is nullable; an unset one goes out as a nil element.
        /// </summary>
        [DataMember]
        public KITH.Ident AdditionalId { get; set; }
    }

    /// <summary>
    /// LesCave inherits LoginInfo from typeForesporsel. The serializer writes the base member
    /// first, so LoginInfo precedes Pasient in the XML.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name="LesCave", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class LesCave : typeForesporsel {
        [DataMember]
        public Pasient Pasient { get; set; }
    }

    /// <summary>
    /// typeForesporsel is not abstract, so it can be serialized on its own with just a LoginInfo.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name="typeForesporsel", Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class typeForesporsel {
        [DataMember]
        public LoginInfo LoginInfo { get; set; }
    }
}
