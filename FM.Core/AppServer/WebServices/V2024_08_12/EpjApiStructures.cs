/*
 * Defines the XML data contracts that DataContractSerializer reads and writes for one dated
 * version of a prescribing-module API; there is no logic, only properties the serializer fills.
 * Each request type derives from typeForesporsel and so carries LoginInfo, then adds its own
 * fields such as Pasient or dates. Each response type derives from typeSvar, which holds a return
 * code and two error texts ahead of its payload. Payload types nest: a response holds Resept
 * lists, and each Resept holds more contracts for discontinuation, deletion, alerts and
 * anticoagulant data. All contracts share one XML namespace, and the serializer writes base-class
 * members first, then each class's own members in ordinal alphabetical order.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    
    /// <summary>
    /// Every contract here sets Name explicitly, so renaming a C# class leaves its XML element name
    /// unchanged. No DataMember sets Name, though, so renaming a property renames its element and
    /// breaks peers that use the old name. No member sets Order, so the wire order is alphabetical
    /// rather than declared: for this type it is Etternavn, Fornavn, HprId, Rolle, Spesialitet.
    /// DebuggerStepThrough makes the debugger step over these accessors.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnsvarligLege", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class AnsvarligLege {
        
        /// <summary>
        /// IsRequired defaults to false, so a missing element leaves the property at null on read.
        /// EmitDefaultValue defaults to true, so a null string is still written, as a nil element.
        /// This holds for every reference-typed member in the file.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string HprId {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Fornavn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Etternavn {get; set;}
        
        /// <summary>
        /// Spesialitet and Rolle use types from the KITH namespace, so their element content
        /// follows those types, not this file.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CV Spesialitet {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CS Rolle {get; set;}
    }
    
    /// <summary>
    /// Resept is returned in lists by LesVarerIBrukSvar and by Kladdgrunnlag. Most of its members
    /// are optional strings, nullable dates or nested contracts, so a reader must check each for
    /// null before use. Its wire order is alphabetical, starting with AkInformasjon, Administrering
    /// and AnsvarligLege, not with ReseptId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Resept", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Resept {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string ReseptId {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string ForskrivningsId {get; set;}
        
        /// <summary>
        /// This is a plain string like the two ids above. Nothing in the type checks that it
        /// matches the ForskrivningsId of another Resept.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string ForrigeForskrivningsId {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string VibStatus {get; set;}
        
        /// <summary>
        /// Both document wrappers may be set, or both may be null. Nothing in this type makes them
        /// exclusive.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public ReseptDokLegemiddel ReseptDokLegemiddel {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public ReseptDokHandelsvare ReseptDokHandelsvare {get; set;}
        
        /// <summary>
        /// This is a string, not the AnsvarligLege contract declared above. The element carries
        /// text only, so the structured HprId, name and role fields of that contract cannot appear
        /// here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string AnsvarligLege {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string InstituertAv {get; set;}
        
        /// <summary>
        /// The nullable dates in Resept let an absent date arrive as null instead of
        /// DateTime.MinValue. Code that converts them should test HasValue first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> InstitueringsDato {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public SeponeringsInfomasjon SeponeringsInfomasjon {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public SlettingsInformasjon SlettingsInformasjon {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string RegistreringsType {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CV Kortdose {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> ForskrivningsDato {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Varenavn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Styrke {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Legemiddelform {get; set;}
        
        /// <summary>
        /// A Nullable&lt;bool&gt; has three states: true, false, and null when the element is nil
        /// or absent. Treating null as false merges two of those states.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<bool> Kladd {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string RegistrertAv {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SignertAv {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Forskriver Forskriver {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public InteraksjonsInformasjon InteraksjonsInformasjon {get; set;}
        
        /// <summary>
        /// When the element is missing the list stays null, which differs from an empty list sent
        /// as an empty element. Callers iterating it must handle both cases.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<VarselSlv> VarselSlv {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string LibId {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string BegrunnelseReservasjonGeneriskBytte {get; set;}
        
        /// <summary>
        /// Each Administrering carries a non-nullable Dato, so every entry in this list always has
        /// a date on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<Administrering> Administrering {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> GodkjenningsDato {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public AkInformasjon AkInformasjon {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public CaveVarsel CaveVarsel {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string DobbeltForskrivningsvarsel {get; set;}
    }
    
    /// <summary>
    /// The serializer writes a byte[] as base64 text inside a Value element, and this wrapper adds
    /// one more element level. The bytes are not interpreted anywhere in this file.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokLegemiddel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class ReseptDokLegemiddel {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public byte[] Value {get; set;}
    }

    /// <summary>
    /// This works like ReseptDokLegemiddel, under its own contract name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptDokHandelsvare", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class ReseptDokHandelsvare {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public byte[] Value {get; set;}
    }

    /// <summary>
    /// Seponeringstidspunkt and Seponeringsdato are non-nullable, so they are always written. If
    /// unset they go out as DateTime.MinValue (0001-01-01T00:00:00), and if missing on read they
    /// stay at MinValue. The serializer writes a Utc DateTime with a Z suffix, a Local one with its
    /// offset, and an Unspecified one with neither.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="SeponeringsInfomasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SeponeringsInfomasjon {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SeponertAv {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime Seponeringstidspunkt {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime Seponeringsdato {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Seponeringsgrunn {get; set;}
        
        /// <summary>
        /// The same three-state flag as Resept.Kladd, but kept separately for the discontinuation
        /// record.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<bool> Kladd {get; set;}
    }
    
    /// <summary>
    /// Tidspunkt follows the same non-nullable DateTime rule as the discontinuation dates above.
    /// Begrunnelse is a KITH CS value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="SlettingsInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SlettingsInformasjon {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime Tidspunkt {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SlettetAv {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CS Begrunnelse {get; set;}
    }
    
    /// <summary>
    /// Forskriver has an HprId as AnsvarligLege does, but the two contracts are independent. No
    /// code here relates a Forskriver to a responsible-doctor record.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Forskriver", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Forskriver {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string BrukerNavn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string FullNavn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string HprId {get; set;}
    }
    
    /// <summary>
    /// InteraksjonsNiva is a KITH CS value. Kommentar is free text and is null when absent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="InteraksjonsInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class InteraksjonsInformasjon {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CS InteraksjonsNiva {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Kommentar {get; set;}
    }
    
    /// <summary>
    /// Each entry pairs a KITH CV Type with a heading and a text. Resept.VarselSlv holds any number
    /// of them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="VarselSlv", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class VarselSlv {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.CV Type {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Overskrift {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Varseltekst {get; set;}
    }
    
    /// <summary>
    /// Dato is non-nullable, so each entry is serialized with a date even when the caller never set
    /// one; that date is DateTime.MinValue.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Administrering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Administrering {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Type {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime Dato {get; set;}
    }
    
    /// <summary>
    /// Inr and the three dates are nullable, but InrMinimum and InrMaximum are plain decimals. For
    /// example, an object with only Inr = 2.5 set is written with InrMinimum 0 and InrMaximum 0,
    /// and a reader cannot tell those zeros from real values. No member here checks that InrMinimum
    /// ≤ Inr ≤ InrMaximum.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkInformasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class AkInformasjon {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<decimal> Inr {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> DatoInrKontroll {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public decimal InrMinimum {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public decimal InrMaximum {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> DatoNesteInrKontroll {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Kommentar {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> DatoNesteDosekontroll {get; set;}
    }
    
    /// <summary>
    /// CaveId is a list of string ids that stays null when its element is absent.
    /// BegrunnelseTilOverstyring is a single text for the whole list, not one text per id.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaveVarsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class CaveVarsel {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<string> CaveId {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string BegrunnelseTilOverstyring {get; set;}
    }
    
    /// <summary>
    /// This is another opaque byte payload, written as base64 inside a Value element, under the
    /// ReseptHistorikk contract name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReseptHistorikk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class ReseptHistorikk {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public byte[] Value {get; set;}
    }
    
    /// <summary>
    /// This only wraps a list of ImportPasient elements, adding one element level around it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPasientInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class ImportPasientInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<ImportPasient> ImportPasient {get; set;}
    }
    
    /// <summary>
    /// SisteOppdatering is non-nullable, so each SystemInfo entry in LoginInfo is always written
    /// with a timestamp, DateTime.MinValue if unset.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SystemInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Kode {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Navn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Versjon {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime SisteOppdatering {get; set;}
    }
    
    /// <summary>
    /// All four members are optional strings. The whole object is optional inside LoginInfo.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Driftsleverandor", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Driftsleverandor {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string LeverandorNavn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string KontaktNavn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string KontaktTelefon {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string KontaktEpost {get; set;}
    }

    /// <summary>
    /// Every request reaches this through typeForesporsel, so it is the first element of each
    /// request body. It combines user name, password and HerId strings with a KITH Ident, a list of
    /// SystemInfo and an optional Driftsleverandor. Each of these stays null when its element is
    /// absent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginInfo", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LoginInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string BrukerNavn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Passord {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string HerId {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public FM.Core.AppServer.WebServices.V2024_08_12.KITH.Ident AdditionalId {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<SystemInfo> SystemInfo {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute]
        public Driftsleverandor Driftsleverandor {get; set;}
    }
    
    /// <summary>
    /// The request body is written as LoginInfo (base member) followed by Pasient.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesCave", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesCave : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Pasient Pasient {get; set;}
    }

    /// <summary>
    /// This is the base of every request contract in the file. Because the serializer writes base
    /// members first, LoginInfo precedes each request's own fields on the wire.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeForesporsel", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public LoginInfo LoginInfo {get; set;}
    }

    /// <summary>
    /// All four timestamps are nullable, so a response can report some update times and leave
    /// others null. The extra members follow typeSvar's status members on the wire.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdateringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesSisteVibCaveOppdateringSvar : typeSvar {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> SisteVibOppdatering {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> SisteCaveOppdatering {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> SisteTakstOppdatering {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> SisteOppdateringMax {get; set;}

    }

    /// <summary>
    /// This is the base of every response contract in the file, so the return code and both error
    /// texts appear in each response before its payload. Returkode is nullable, so a missing code
    /// (null) is distinct from 0. Feilmelding and InternFeilmelding are separate strings, and
    /// either may be null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="typeSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class typeSvar : IEpjApiWebServiceSvar
    {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<int> Returkode {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Feilmelding {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string InternFeilmelding {get; set;}
    }
    
    /// <summary>
    /// This adds no members, so the request body is LoginInfo alone. Only the contract Name tells
    /// the operation apart from other LoginInfo-only requests such as LesVarslinger.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSignering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesAntallMeldingerForSignering : typeForesporsel
    {
        
    }
    
    /// <summary>
    /// AntallM1 and AntallM5 are non-nullable ints. If the response omits them they read as 0, so
    /// "no messages" and "count not sent" look the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesAntallMeldingerForSigneringSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesAntallMeldingerForSigneringSvar : typeSvar {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public int AntallM1 {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public int AntallM5 {get; set;}

    }

    /// <summary>
    /// This has the same shape as LesCave, LoginInfo then Pasient, but uses its own contract name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesSisteVibCaveOppdatering", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesSisteVibCaveOppdatering : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Pasient Pasient {get; set;}
    }
    
    /// <summary>
    /// CAVE is a list of the CAVE contract. It is null when the response carries no such element
    /// and empty when the element is present with no children.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesCaveSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesCaveSvar : typeSvar {

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<CAVE> CAVE {get; set;}
    }

    /// <summary>
    /// Like LesAntallMeldingerForSignering, this request carries only LoginInfo and is identified
    /// by its contract name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarslinger", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesVarslinger : typeForesporsel {
        
        
    }
    
    /// <summary>
    /// Varsling is null or a list of Varsling entries, following typeSvar's status members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarslingerSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesVarslingerSvar : typeSvar {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<Varsling> Varsling {get; set;}
    }
    
    /// <summary>
    /// Each notification may carry a Pasient, and every member is optional, so a Varsling with all
    /// members null is valid on the wire.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Varsling", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Varsling {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string VarslingId {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Pasient Pasient {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Melding {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Avsender {get; set;}
        
    }
    
    /// <summary>
    /// Dato is non-nullable, so it is always sent. If the caller never sets it, the request asks
    /// with DateTime.MinValue.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesTakst : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Pasient Pasient {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime Dato {get; set;}

    }
    
    /// <summary>
    /// Tidspunkt is non-nullable and always present. TakstNavn and TakstId are optional strings.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Takst", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Takst {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string TakstNavn {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string TakstId {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime Tidspunkt {get; set;}
    }
    
    /// <summary>
    /// Takst is null or a list of Takst entries.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesTakstSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesTakstSvar : typeSvar {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<Takst> Takst {get; set;}
    }

    /// <summary>
    /// The three VIB dates are nullable and independent. Nothing here requires VibStart ≤ VibStop
    /// or says how VibDato relates to the range; the receiver decides that.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBruk", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesVarerIBruk : typeForesporsel {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> VibDato {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> VibStart {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> VibStop {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Pasient Pasient {get; set;}

    }

    /// <summary>
    /// The response can return prescriptions in two places: directly in Resept, and inside
    /// Kladdgrunnlag.Resept. Both use the same Resept contract. SisteM25 is a separate optional
    /// object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="LesVarerIBrukSvar", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class LesVarerIBrukSvar : typeSvar {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<Resept> Resept {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public SisteM25 SisteM25 {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Kladdgrunnlag Kladdgrunnlag {get; set;}
    }

    /// <summary>
    /// Id and Timestamp are both optional. A null Timestamp means the element was nil or absent,
    /// not MinValue.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="SisteM25", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class SisteM25 {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Id {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<System.DateTime> Timestamp {get; set;}
    }

    /// <summary>
    /// This wraps a second list of Resept under its own element, separate from
    /// LesVarerIBrukSvar.Resept.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Kladdgrunnlag", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Kladdgrunnlag {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.IList<Resept> Resept {get; set;}
    }

    /// <summary>
    /// The five organisational levels each use the Organization wrapper, and each may be null
    /// independently. Sone and Delsone are plain strings beside them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organisasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Organisasjon {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Organization Institusjon {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Organization Enhet {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Organization Avdeling {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Organization Post {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public Organization Distrikt {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Sone {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Delsone {get; set;}
    }

    /// <summary>
    /// This is a one-member wrapper around the MsgHead Organisation type, adding an element level.
    /// A non-null wrapper with a null Organisation is still written, with a nil child.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organization", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Organization {

        [System.Runtime.Serialization.DataMemberAttribute]
        public FM.Core.AppServer.WebServices.V2024_08_12.MsgHead.Organisation Organisation {get; set;}
    }

    /// <summary>
    /// CV1 holds four optional strings under this file's own namespace, separate from the KITH CV
    /// type used elsewhere.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="CV1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class CV1 {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string V {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string S {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string DN {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string OT {get; set;}

    }

    /// <summary>
    /// Ident1 pairs a string Id with an optional CV1 TypeId.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ident1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Ident1 {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Id {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public CV1 TypeId {get; set;}
    }

    /// <summary>
    /// Type, County and Country use CS1. The other members are optional strings, and all seven stay
    /// null when absent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="Address1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class Address1 {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public CS1 Type {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string StreetAdr {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string PostalCode {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string City {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Postbox {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public CS1 County {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public CS1 Country {get; set;}
    }
    
    /// <summary>
    /// CS1 holds two optional strings and is used by Address1 and TeleCom1.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="CS1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class CS1 {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string V {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public string DN {get; set;}
    }
    
    /// <summary>
    /// TypeTelecom is a CS1 and TeleAddress is a URL1. Either may be null independently.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.Serialization.DataContractAttribute(Name="TeleCom1", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class TeleCom1 {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public CS1 TypeTelecom {get; set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public URL1 TeleAddress {get; set;}
    }
}
